/*
 * Saves edits to an already loaded booking docket. MODIFY refuses unless StatusCheck marks a
 * loaded booking, asks for confirmation, checks the user's Modify right, resolves codes from the
 * combo tables and runs ValidationCheck. It then clears a stale challan link outside any
 * transaction. Inside one transaction it updates the docket, the sale and LR detail rows, the
 * challan and the detail rows, and reposts the party ledgers through SavePartyLedgers. A failure
 * inside the transaction rolls back that whole set and shows its message, and failures before it
 * reach the outer catch.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmTptBookingDocket : System.Windows.Forms.Form,ICommon
    {
        public void MODIFY()
        {
            DialogResult Yes_No;
            DialogResult dlgrsltMessageBox;
            try
            {
                if (StatusCheck == true)
                {
                    Yes_No = MessageBox.Show("Are you sure to Modify Booking ? ", "Confirmation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                    if (Yes_No == DialogResult.Yes)
                    {
                        // ADMIN, compared after trimming and upper-casing, skips the rights check;
                        // any other user needs exactly one rights row for this form, since Single
                        // throws when there are none or several.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)//For Authentication
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpModify"])) { throw new Exception("You Are Not Authorised To Use This Option"); }
                        }
                        // The fuel ledger starts as the configured default and is replaced by the
                        // dialog's choice only when fuel is above zero and fuel expense is posted
                        // separately.
                        FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;
                        if ((Convert.ToDecimal(txtFeul.Text) > 0) && (GeneralClass.TptFuelExpenseLedgerSeprately == true))
                        {
                            ClassForLocVar.FuelAmountTpt = Convert.ToDecimal(txtFeul.Text);
                            // The ledger of this challan's Purchase(Fuel) posting is put in
                            // ClassForLocVar before the dialog opens.
                            ClassForLocVar.FuelLedgerNameTpt = GeneralClass.FindCode("Select Party from tPartyLedger Join mLedger On tPartyLedger.PLLdgCode=mLedger.LdgCode Where PLTranType='Purchase(Fuel)' and PLTranNo='" + txtChallanNo.Text.Replace("'", "''") + "' and tPartyLedger.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tPartyLedger");//Pass Tranno
                            ClassForLocVar.MessageBoxCallType = "Tpt Challan Fuel Ledger";
                            dlgrsltMessageBox = frmMessageBox.DisplayForm("PLEASE SELECT FUEL LEDGER !!! ");
                            FuelPurFromLdgCode = ClassForLocVar.FuelLedgerCodeTpt;
                        }
                        // First throws when a combo's text matches no row, so an empty or typed
                        // unit, category, cash/bank or transport mode ends MODIFY with that
                        // message before anything is written.
                        UnitCode = dtUnits.AsEnumerable().Where(r => r["Unit"].ToString() == cbUnit.Text).Select(d => d["UntCode"].ToString()).First();
                        CatCode = dtCategorys.AsEnumerable().Where(r => r["Category"].ToString() == cbCategory.Text).Select(d => d["CatCode"].ToString()).First();
                        CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).First();
                        MotCode = dtTransMode.AsEnumerable().Where(r => r["MotName"].ToString() == cbModeOfTransport.Text).Select(d => d["MotCode"].ToString()).First();
                        // An advance above zero needs a cash/bank ledger; when no ledger is chosen
                        // and the advance is zero, CodeCashBankAdvParty keeps its previous value.
                        if (cbCashBankPartyAdvRecd.Text.Trim() != "")
                        {
                            CodeCashBankAdvParty = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBankPartyAdvRecd.Text).Select(d => d["LdgCode"].ToString()).First();
                        }
                        else if (Convert.ToDecimal(txtAdvancePartyToBeDebit.Text) > 0)
                        {
                            throw new Exception("Please Select Advance Received In Cash/Bank");
                        }
                        // The phone directory entry is optional, so a failed lookup gives an empty
                        // code instead of stopping the save.
                        try
                        {
                            PHDCode = dtPhoneDir.AsEnumerable().Where(r => r["PhdName"].ToString() == cbPhoneDirectory.Text).Select(d => d["PHDCode"].ToString()).First();
                        }
                        catch (Exception)
                        {
                            PHDCode = "";
                        }
                        // Validation runs after the code lookups it depends on and before any
                        // write.
                        ValidationCheck();
                        AutoRound();
                        int CCAttached = 0;
                        if (chkCCAttached.Checked == true) { CCAttached = 1; }

                        FromPurc = 0;
                        if (chbFromPurcchaseNotEffectInLedger.Checked) { FromPurc = 1; }
                        // The stored delivery flag is read from this booking's row; Rows[0] throws
                        // if the booking number is not found, and the outer catch shows that.
                        if (GeneralClass.VehLedgerEffectAfterPODReqrd == "True")
                        {
                            SQL = " Select DocDelevery from tptbookingdocket Where DocBookingNo='" + cbBookingNo.Text + "' and CompId='" + GeneralClass.CompID + "' ";
                            DataTable dtDel = GeneralClass.SelectionQuery(SQL);
                            PodReceived = Convert.ToBoolean(dtDel.Rows[0]["DocDelevery"]);
                        }

                        string challan = "";
                        DataTable dtChln;
                        // Both lookups share this try: when the GR has no docket row, Rows[0]
                        // throws, the catch swallows it, and the challan number keeps whatever
                        // FindCode returned.
                        try
                        {
                            challan = GeneralClass.FindCode("Select tSchChallanNo from tptDocChallanDetails Where tSchLrNo='" + txtGRNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tptDocChallanDetails");
                            SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocChallan, DocChallanNo from tptBookingDocket Where DocLrNo='" + txtGRNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
                            dtChln = GeneralClass.SelectionQuery(SQL);
                            // A docket that still names a challan holding no detail row for this
                            // GR has its challan link cleared. This update runs outside the save
                            // transaction, so it stays even if the save later rolls back.
                            if (challan.Trim() == "" && dtChln.Rows[0]["DocChallanNo"].ToString().Trim() != "")
                            {
                                 // Remove Challan No Cz Challan Not Found
                                SQL = " Update tptBookingDocket Set DocChallanNo='', DocChallan=0 Where DocBookingNo='" + cbBookingNo.Text + "' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                GeneralClass.InsUpDeleCall(SQL);
                            }

                        }
                        catch (Exception)
                        {
                            //No DAta Found record and Desnt Contiain Challan No
                        }
                        #region UpdateBooking

                        OlTrSave = null;
                        // OlTrSave is also used by SavePartyLedgers, so the docket, challan and
                        // ledger writes commit or roll back together.
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;


                            // The grand total is bound as a decimal, so a non-numeric box throws
                            // here, inside the try, before the update runs.
                            decimal val = Convert.ToDecimal(txtGrandTotal.Text);

                            SQL = " Update tptBookingDocket Set DocBookingDate=?, DocLrNo=?, DocLrDate=?, DocParty=?, DocFromStn=?, DocToStn=?, DocPartyBillNo=?, DocPartyBillDate=?, " +
                                " DocDeleveryMode=?, DocPayMode=?, DocConsignee=?, DocConsignor=?, DocCatCode=?, DocNoOfCase=?, DocBillingOn=?, DocActualWeight=?, " +
                                " DocChargedWeight=?, DocUntCode=?, DocRate=?, DocFreight=?, DocHamali=?, DocLocal=?, DocLrCharges=?, DocDoorDeleveryCharge=?, " +
                                " DocPackAndForw=?, DocCOD=?, DocTotalAmount=?, DocTaxCode=?, DocTax=?, DocGrandTotal=?, DocPartyRefNo=?, " +
                                " DocPartyBillValue=?,  DocDeleveryDate=?, DocServiceTaxPaidBy=?,  " +
                                " DocRemark1=?, DocRemark2=?, DocCCAttached=?, DocPHD=?,  DocVehRate=? , DocAdvParty=?, DocToStn2=?,  " +
                                " DocImpExpType=?, DocContainerNo=?, DocSealNo=?,  DocEwayBillNo=?, DocRevCharge=?, DocMotCode=?,  DocAdvPartyCashBank=?, DocAdvPartyChequeNo=?,  DocAdvPartyChequeDate=?  Where DocBookingNo=? and CompId=? and FnYrCode=? ";
                            // Values bind in the order of the question marks and end with the
                            // three Where keys, so a new column needs its value at the same
                            // position in this list.
                            ExecuteSaveCommand(cmd, dtpBookingDate.Value.ToString("yyyy-MM-dd"), txtGRNo.Text, dtpGRDate.Value.ToString("yyyy-MM-dd"), CodeParty, FromStnCode, ToStnCode, txtBillNo.Text, dtpBillDate.Value.ToString("yyyy-MM-dd"),
                                cbDeliveryMode.Text, cbPayMode.Text, ConsigneeCode, ConsignorCode, CatCode, txtNoOfCase.Text, cbBillingOn.Text, txtActualWeight.Text,
                                txtChargedWeight.Text, UnitCode, txtRate.Text, txtFreight.Text, txtHamali.Text, txtLocal.Text, txtLrCharges.Text, txtDoorDelivery.Text,
                                txtPackAndForwrd.Text, txtCod.Text, txtTotal.Text, TaxCode, txtTax.Text, val, txtPartyRefNo.Text,
                                txtPartyBillValue.Text, dtpDelevery.Value.ToString("yyyy-MM-dd"), cbServiceTaxPaidBy.Text,
                                txtRemark1.Text, txtRemark2.Text, CCAttached, PHDCode, txtVehicleRate.Text, txtAdvancePartyToBeDebit.Text, ToStnCode2,
                                cbTypeImpExpReg.Text, txtContainerNo.Text, txtSealNo.Text, txtEWayBillNo.Text, cbReverseCharge.Text, MotCode, CodeCashBankAdvParty, txtChequeNoParty.Text, dtpChequeParty.Value.ToString("yyyy-MM-dd"), cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                            string attachpartytype = "";
                            if (cbPayMode.SelectedIndex == 1) { attachpartytype = ConsigneeCode; }
                            else { attachpartytype = CodeParty; }
                            //updating LR no in salebdetail table
                            SQL = " Update tptSaleBdetail Set SalbLRNo=?, SalbLRDate=?  Where SalbBookingNo=? and CompId=? and FnYrCode=? ";
                            // The new GR number and date are carried to this booking's sale bill
                            // detail and LR detail rows, matched by booking number.
                            ExecuteSaveCommand(cmd, txtGRNo.Text.Trim(), dtpGRDate.Value.ToString("yyyy/MM/dd"), cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            SQL = " Update tptLRdetail Set LRNo=?, LRDate=?, Party=?, BookingNo=?, LRAmount=?, ToStnCode=?, VehCode=?  Where BookingNo=? and CompId=? and FnYrCode=? ";
                            ExecuteSaveCommand(cmd, txtGRNo.Text.Trim(), dtpGRDate.Value.ToString("yyyy/MM/dd"), CodeParty, cbBookingNo.Text, txtGrandTotal.Text, ToStnCode, Vcode, cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                            // Type index 0 rewrites the challan from the vehicle fields as a Full
                            // booking; any other type only shifts the existing challan total by
                            // the change in this GR's amount.
                            if (cbType.SelectedIndex == 0)
                            {
                                // Pay mode index 0 puts the grand total in tSchTotToBB, index 1 in
                                // tSchTotToPay and any other index in tSchTotPaid, and the other
                                // two totals are set to 0.
                                if (cbPayMode.SelectedIndex == 0)
                                {
                                    //To Attach with Party
                                    SQL = " Update tptDocChallan Set tSchChallanDate=?, tSchLdgCode=?, tSchVehCode=?, tSchGrandTotal=?, tSchTotalCase= "
                                        + "?, tSchTotalWeight=?, tSchFreightVeh=?, tSchAdvanceVeh= ?,   tSchChequeNo=?, tSchChequeDate=? "
                                        + " , tSchBrokCode=?, tSchVasuli=? , tSchTotToPay=" + 0 + ",  tSchTotPaid=" + 0 + ", tSchTotToBB=? , tSchFromStn=?, tSchToStn=?,  tSchAdvanceVehCash=?, "
                                        + " tSchBookingType='Full', tSchVasuliRecdType=?,  tSchBaseOn=?, tSchChargedWeight=?, tSchRate=?,  tSchFeulPaid=?, tSchDeductionVeh=?, tSchTdsCode=?, tSchTdsVeh=?"
                                        + "  Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                }
                                else if (cbPayMode.SelectedIndex == 1)
                                {
                                    //To Attach with Consiglee
                                    SQL = " Update tptDocChallan Set tSchChallanDate=?, tSchLdgCode=?, tSchVehCode=?, tSchGrandTotal=?, tSchTotalCase= "
                                        + "?, tSchTotalWeight=?, tSchFreightVeh=?, tSchAdvanceVeh= ?,   tSchChequeNo=?, tSchChequeDate=? "
                                        + " , tSchBrokCode=?, tSchVasuli=? , tSchTotToPay=?,  tSchTotPaid=" + 0 + ", tSchTotToBB=" + 0 + " , tSchFromStn=?, tSchToStn=?,  tSchAdvanceVehCash=?, "
                                        + " tSchBookingType='Full', tSchVasuliRecdType=?,  tSchBaseOn=?, tSchChargedWeight=?, tSchRate=?,  tSchFeulPaid=?, tSchDeductionVeh=?, tSchTdsCode=?, tSchTdsVeh=?"
                                        + "  Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                }
                                else
                                {
                                    //To Attach with Cash/Bank
                                    SQL = " Update tptDocChallan Set tSchChallanDate=?, tSchLdgCode=?, tSchVehCode=?, tSchGrandTotal=?, tSchTotalCase= "
                                        + "?, tSchTotalWeight=?, tSchFreightVeh=?, tSchAdvanceVeh= ?,   tSchChequeNo=?, tSchChequeDate=? "
                                        + " , tSchBrokCode=?, tSchVasuli=? , tSchTotToPay=" + 0 + ",  tSchTotPaid=?, tSchTotToBB=" + 0 + " , tSchFromStn=?, tSchToStn=?,  tSchAdvanceVehCash=?, "
                                        + " tSchBookingType='Full', tSchVasuliRecdType=?,  tSchBaseOn=?, tSchChargedWeight=?, tSchRate=?,  tSchFeulPaid=?, tSchDeductionVeh=?, tSchTdsCode=?, tSchTdsVeh=?"
                                        + "  Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                }
                                // Each statement above has one placeholder among its three totals, which takes the grand total.
                                ExecuteSaveCommand(cmd, dtpChallan.Value.ToString("yyyy-MM-dd"), ConsigneeCode, Vcode, txtGrandTotal.Text, txtNoOfCase.Text, txtChargedWeight.Text, txtFreightVeh.Text, txtAdvancePaid.Text, txtChequeNo.Text, dtpCheque.Value.ToString("yyyy-MM-dd"),
                                    BrokCode, txtVasuli.Text, txtGrandTotal.Text, FromStnCode, ToStnCode, txtAdvInCashOnly.Text,
                                    cbVasuliRecdType.Text, cbBaseOnVeh.Text, txtWeightVeh.Text, txtRateVeh.Text, txtFeul.Text, txtDeduction.Text, TdsTaxCode, txtTDS.Text, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                                // FromPurc is placed in the statement text as 0 or 1 rather than
                                // bound, so the values list covers only the remaining markers.
                                SQL = " Update tptDocChallanDetails Set tSchLRNo=?, tSchAmount=?,  tSchBookingNo=?, tSchFromPur=" + FromPurc + "   Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                ExecuteSaveCommand(cmd, txtGRNo.Text, txtGrandTotal.Text, cbBookingNo.Text, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                                ModifyVehLedgers();
                            }
                            else
                            {
                                // With an empty GR number the challan detail and challan total are
                                // left unchanged.
                                if (txtGRNo.Text.Trim() != "")
                                {
                                    SQL = " Update tptDocChallanDetails Set tSchAmount=?, tSchBookingNo=?  Where tSchLrNo=? and CompId=? and FnYrCode=? ";
                                    ExecuteSaveCommand(cmd, txtGrandTotal.Text, cbBookingNo.Text, txtGRNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                                    // A lower new total gives a negative delta; for example, 1200
                                    // to 900 subtracts 300 from the challan found before the
                                    // transaction.
                                    decimal GrandTotals = Convert.ToDecimal(txtGrandTotal.Text) - OldGrGrandTotal;
                                    SQL = " Update tptDocChallan Set tSchGrandTotal=tSchGrandTotal+? Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
                                    ExecuteSaveCommand(cmd, GrandTotals, challan, GeneralClass.CompID, GeneralClass.FnYrCode);
                                }
                            }

                            //Details Deleting
                            SQL = " Delete from tptBookingDocketDetail Where DocBookingNo=? and CompId=? and FnYrCode=? ";
                            // Detail rows are always deleted, but they are rebuilt only when
                            // multi-category entry is on; with that setting off, the booking is
                            // left with no detail rows.
                            ExecuteSaveCommand(cmd, cbBookingNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                            if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
                            {
                                DataTable dtCategoryDetail = ClassForLocVar.dtCategoriesAddedMoreThanOne;
                                for (int CategoriesForMoreDetail = 0; CategoriesForMoreDetail < dtCategoryDetail.Rows.Count; CategoriesForMoreDetail++)
                                {
                                    // Column 0 is inserted unquoted as a number and column 1 of
                                    // the table is not written, while columns 2 to 6 go in as
                                    // quoted text.
                                    SQL = " Insert Into tptBookingDocketDetail Values('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', " + dtCategoryDetail.Rows[CategoriesForMoreDetail][0] + ",  " +
                                        " '" + cbBookingNo.Text + "', '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][2].ToString() + "', '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][3].ToString() + "', " +
                                        " '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][4].ToString() + "',  '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][5].ToString() + "', '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][6].ToString() + "')";
                                    // Called with no values, ExecuteSaveCommand runs the built
                                    // text as it is.
                                    ExecuteSaveCommand(cmd);
                                }
                            }

                            // Ledger reposting runs last, inside the same transaction, so a ledger
                            // failure also undoes the docket and challan updates.
                            SavePartyLedgers();

                            OlTrSave.Commit();
                            MessageBox.Show("Docket Booking Updated Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            // The form is refreshed only after a successful commit, and the edited
                            // values stay on screen after a rollback.
                            RefreshForm();
                        }
                        catch (Exception EX)
                        {
                            MessageBox.Show(EX.Message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            OlTrSave.Rollback();
                        }
                        #endregion 
                    }
                }
                else
                {
                    // Without a loaded booking the screen is in save mode, and this exception goes
                    // to the outer catch's message box.
                    throw new Exception("Running in Save Mode");
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            }
        }   
    }
}
