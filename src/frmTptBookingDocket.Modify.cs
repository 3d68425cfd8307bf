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
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)//For Authentication
                        {
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (!Convert.ToBoolean(dr["OpModify"])) { throw new Exception("You Are Not Authorised To Use This Option"); }
                        }
                        FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;
                        if ((Convert.ToDecimal(txtFeul.Text) > 0) && (GeneralClass.TptFuelExpenseLedgerSeprately == true))
                        {
                            ClassForLocVar.FuelAmountTpt = Convert.ToDecimal(txtFeul.Text);
                            ClassForLocVar.FuelLedgerNameTpt = GeneralClass.FindCode("Select Party from tPartyLedger Join mLedger On tPartyLedger.PLLdgCode=mLedger.LdgCode Where PLTranType='Purchase(Fuel)' and PLTranNo='" + txtChallanNo.Text + "' and tPartyLedger.CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tPartyLedger");//Pass Tranno
                            ClassForLocVar.MessageBoxCallType = "Tpt Challan Fuel Ledger";
                            dlgrsltMessageBox = frmMessageBox.DisplayForm("PLEASE SELECT FUEL LEDGER !!! ");
                            FuelPurFromLdgCode = ClassForLocVar.FuelLedgerCodeTpt;
                        }
                        UnitCode = dtUnits.AsEnumerable().Where(r => r["Unit"].ToString() == cbUnit.Text).Select(d => d["UntCode"].ToString()).First();
                        CatCode = dtCategorys.AsEnumerable().Where(r => r["Category"].ToString() == cbCategory.Text).Select(d => d["CatCode"].ToString()).First();
                        CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).First();
                        MotCode = dtTransMode.AsEnumerable().Where(r => r["MotName"].ToString() == cbModeOfTransport.Text).Select(d => d["MotCode"].ToString()).First();
                        if (cbCashBankPartyAdvRecd.Text.Trim() != "")
                        {
                            CodeCashBankAdvParty = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBankPartyAdvRecd.Text).Select(d => d["LdgCode"].ToString()).First();
                        }
                        else if (Convert.ToDecimal(txtAdvancePartyToBeDebit.Text) > 0)
                        {
                            throw new Exception("Please Select Advance Received In Cash/Bank");
                        }
                        try
                        {
                            PHDCode = dtPhoneDir.AsEnumerable().Where(r => r["PhdName"].ToString() == cbPhoneDirectory.Text).Select(d => d["PHDCode"].ToString()).First();
                        }
                        catch (Exception)
                        {
                            PHDCode = "";
                        }
                        ValidationCheck();
                        AutoRound();
                        int CCAttached = 0;
                        if (chkCCAttached.Checked == true) { CCAttached = 1; }

                        FromPurc = 0;
                        if (chbFromPurcchaseNotEffectInLedger.Checked) { FromPurc = 1; }
                        if (GeneralClass.VehLedgerEffectAfterPODReqrd == "True")
                        {
                            SQL = " Select DocDelevery from tptbookingdocket Where DocBookingNo='" + cbBookingNo.Text + "' and CompId='" + GeneralClass.CompID + "' ";
                            DataTable dtDel = GeneralClass.SelectionQuery(SQL);
                            PodReceived = Convert.ToBoolean(dtDel.Rows[0]["DocDelevery"]);
                        }

                        string challan = "";
                        DataTable dtChln;
                        try
                        {
                            challan = GeneralClass.FindCode("Select tSchChallanNo from tptDocChallanDetails Where tSchLrNo='" + txtGRNo.Text + "' and CompId='" + GeneralClass.CompID + "' ", "tptDocChallanDetails");
                            SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocChallan, DocChallanNo from tptBookingDocket Where DocLrNo='" + txtGRNo.Text + "' and CompId='" + GeneralClass.CompID + "' ";
                            dtChln = GeneralClass.SelectionQuery(SQL);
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
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        try
                        {
                            OleDbCommand cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;


                            decimal val = Convert.ToDecimal(txtGrandTotal.Text);

                            SQL = " Update tptBookingDocket Set DocBookingDate='" + dtpBookingDate.Value.ToString("yyyy-MM-dd") + "', " +
                                " DocLrNo='" + txtGRNo.Text + "', DocLrDate='" + dtpGRDate.Value.ToString("yyyy-MM-dd") + "', DocParty='" + CodeParty + "', DocFromStn='" + FromStnCode + "', " +
                                " DocToStn='" + ToStnCode + "', DocPartyBillNo='" + txtBillNo.Text + "', DocPartyBillDate='" + dtpBillDate.Value.ToString("yyyy-MM-dd") + "', " +
                                " DocDeleveryMode='" + cbDeliveryMode.Text + "', DocPayMode='" + cbPayMode.Text + "', DocConsignee='" + ConsigneeCode + "', DocConsignor='" + ConsignorCode + "', " +
                                " DocCatCode='" + CatCode + "', DocNoOfCase=" + txtNoOfCase.Text + ", DocBillingOn='" + cbBillingOn.Text + "', DocActualWeight=" + txtActualWeight.Text + ", " +
                                " DocChargedWeight=" + txtChargedWeight.Text + ", DocUntCode='" + UnitCode + "', DocRate=" + txtRate.Text + ", DocFreight=" + txtFreight.Text + ", DocHamali=" + txtHamali.Text + ", " +
                                " DocLocal=" + txtLocal.Text + ", DocLrCharges=" + txtLrCharges.Text + ", DocDoorDeleveryCharge=" + txtDoorDelivery.Text + ", " +
                                " DocPackAndForw=" + txtPackAndForwrd.Text + ", DocCOD=" + txtCod.Text + ", DocTotalAmount=" + txtTotal.Text + ", " +
                                " DocTaxCode='" + TaxCode + "', DocTax=" + txtTax.Text + ", DocGrandTotal=" + val + ", DocPartyRefNo='" + txtPartyRefNo.Text + "', " +
                                " DocPartyBillValue=" + txtPartyBillValue.Text + ",  DocDeleveryDate='" + dtpDelevery.Value.ToString("yyyy-MM-dd") + "', DocServiceTaxPaidBy='" + cbServiceTaxPaidBy.Text + "',  " +
                                " DocRemark1='" + txtRemark1.Text + "', DocRemark2='" + txtRemark2.Text + "', DocCCAttached=" + 1 + ", DocPHD='" + PHDCode + "',  DocVehRate= " + txtVehicleRate.Text + " , DocAdvParty=" + txtAdvancePartyToBeDebit.Text + ", DocToStn2='" + ToStnCode2 + "',  " +
                                " DocImpExpType='" + cbTypeImpExpReg.Text + "', DocContainerNo='" + txtContainerNo.Text + "', DocSealNo='" + txtSealNo.Text + "',  DocEwayBillNo='" + txtEWayBillNo.Text + "', DocRevCharge='" + cbReverseCharge.Text + "', DocMotCode='" + MotCode + "',  DocAdvPartyCashBank='" + CodeCashBankAdvParty + "', DocAdvPartyChequeNo='" + txtChequeNoParty.Text + "',  DocAdvPartyChequeDate='" + dtpChequeParty.Value.ToString("yyyy-MM-dd") + "'  Where DocBookingNo='" + cbBookingNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            string attachpartytype = "";
                            if (cbPayMode.SelectedIndex == 1) { attachpartytype = ConsigneeCode; }
                            else { attachpartytype = CodeParty; }
                            //updating LR no in salebdetail table
                            SQL = " Update tptSaleBdetail Set SalbLRNo='" + txtGRNo.Text.Trim() + "', SalbLRDate='" + dtpGRDate.Value.ToString("yyyy/MM/dd") + "'  Where SalbBookingNo='" + cbBookingNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                            SQL = " Update tptLRdetail Set LRNo='" + txtGRNo.Text.Trim() + "', LRDate='" + dtpGRDate.Value.ToString("yyyy/MM/dd") + "', Party='" + CodeParty + "', BookingNo='" + cbBookingNo.Text + "', LRAmount=" + txtGrandTotal.Text + ", ToStnCode='" + ToStnCode + "', VehCode='" + Vcode + "'  Where BookingNo='" + cbBookingNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            if (cbType.SelectedIndex == 0)
                            {
                                if (cbPayMode.SelectedIndex == 0)
                                {
                                    //To Attach with Party
                                    SQL = " Update tptDocChallan Set tSchChallanDate='" + dtpChallan.Value.ToString("yyyy-MM-dd") + "', tSchLdgCode='" + ConsigneeCode + "', tSchVehCode='" + Vcode + "', tSchGrandTotal=" + txtGrandTotal.Text + ", tSchTotalCase= "
                                        + txtNoOfCase.Text + ", tSchTotalWeight=" + txtChargedWeight.Text + ", tSchFreightVeh=" + txtFreightVeh.Text + ", tSchAdvanceVeh= " + txtAdvancePaid.Text + ",   tSchChequeNo='" + txtChequeNo.Text + "', tSchChequeDate='" + dtpCheque.Value.ToString("yyyy-MM-dd") + "' "
                                        + " , tSchBrokCode='" + BrokCode + "', tSchVasuli=" + txtVasuli.Text + " , tSchTotToPay=" + 0 + ",  tSchTotPaid=" + 0 + ", tSchTotToBB=" + txtGrandTotal.Text + " , tSchFromStn='" + FromStnCode + "', tSchToStn='" + ToStnCode + "',  tSchAdvanceVehCash=" + txtAdvInCashOnly.Text + ", "
                                        + " tSchBookingType='Full', tSchVasuliRecdType='" + cbVasuliRecdType.Text + "',  tSchBaseOn='" + cbBaseOnVeh.Text + "', tSchChargedWeight=" + txtWeightVeh.Text + ", tSchRate=" + txtRateVeh.Text + ",  tSchFeulPaid=" + txtFeul.Text + ", tSchDeductionVeh=" + txtDeduction.Text + ", tSchTdsCode='" + TdsTaxCode + "', tSchTdsVeh=" + txtTDS.Text + ""
                                        + "  Where tSchChallanNo='" + txtChallanNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                }
                                else if (cbPayMode.SelectedIndex == 1)
                                {
                                    //To Attach with Consiglee
                                    SQL = " Update tptDocChallan Set tSchChallanDate='" + dtpChallan.Value.ToString("yyyy-MM-dd") + "', tSchLdgCode='" + ConsigneeCode + "', tSchVehCode='" + Vcode + "', tSchGrandTotal=" + txtGrandTotal.Text + ", tSchTotalCase= "
                                        + txtNoOfCase.Text + ", tSchTotalWeight=" + txtChargedWeight.Text + ", tSchFreightVeh=" + txtFreightVeh.Text + ", tSchAdvanceVeh= " + txtAdvancePaid.Text + ",   tSchChequeNo='" + txtChequeNo.Text + "', tSchChequeDate='" + dtpCheque.Value.ToString("yyyy-MM-dd") + "' "
                                        + " , tSchBrokCode='" + BrokCode + "', tSchVasuli=" + txtVasuli.Text + " , tSchTotToPay=" + txtGrandTotal.Text + ",  tSchTotPaid=" + 0 + ", tSchTotToBB=" + 0 + " , tSchFromStn='" + FromStnCode + "', tSchToStn='" + ToStnCode + "',  tSchAdvanceVehCash=" + txtAdvInCashOnly.Text + ", "
                                        + " tSchBookingType='Full', tSchVasuliRecdType='" + cbVasuliRecdType.Text + "',  tSchBaseOn='" + cbBaseOnVeh.Text + "', tSchChargedWeight=" + txtWeightVeh.Text + ", tSchRate=" + txtRateVeh.Text + ",  tSchFeulPaid=" + txtFeul.Text + ", tSchDeductionVeh=" + txtDeduction.Text + ", tSchTdsCode='" + TdsTaxCode + "', tSchTdsVeh=" + txtTDS.Text + ""
                                        + "  Where tSchChallanNo='" + txtChallanNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                }
                                else
                                {
                                    //To Attach with Cash/Bank
                                    SQL = " Update tptDocChallan Set tSchChallanDate='" + dtpChallan.Value.ToString("yyyy-MM-dd") + "', tSchLdgCode='" + ConsigneeCode + "', tSchVehCode='" + Vcode + "', tSchGrandTotal=" + txtGrandTotal.Text + ", tSchTotalCase= "
                                        + txtNoOfCase.Text + ", tSchTotalWeight=" + txtChargedWeight.Text + ", tSchFreightVeh=" + txtFreightVeh.Text + ", tSchAdvanceVeh= " + txtAdvancePaid.Text + ",   tSchChequeNo='" + txtChequeNo.Text + "', tSchChequeDate='" + dtpCheque.Value.ToString("yyyy-MM-dd") + "' "
                                        + " , tSchBrokCode='" + BrokCode + "', tSchVasuli=" + txtVasuli.Text + " , tSchTotToPay=" + 0 + ",  tSchTotPaid=" + txtGrandTotal.Text + ", tSchTotToBB=" + 0 + " , tSchFromStn='" + FromStnCode + "', tSchToStn='" + ToStnCode + "',  tSchAdvanceVehCash=" + txtAdvInCashOnly.Text + ", "
                                        + " tSchBookingType='Full', tSchVasuliRecdType='" + cbVasuliRecdType.Text + "',  tSchBaseOn='" + cbBaseOnVeh.Text + "', tSchChargedWeight=" + txtWeightVeh.Text + ", tSchRate=" + txtRateVeh.Text + ",  tSchFeulPaid=" + txtFeul.Text + ", tSchDeductionVeh=" + txtDeduction.Text + ", tSchTdsCode='" + TdsTaxCode + "', tSchTdsVeh=" + txtTDS.Text + ""
                                        + "  Where tSchChallanNo='" + txtChallanNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                }
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();

                                SQL = " Update tptDocChallanDetails Set tSchLRNo='" + txtGRNo.Text + "', tSchAmount=" + txtGrandTotal.Text + ",  tSchBookingNo='" + cbBookingNo.Text + "', tSchFromPur=" + FromPurc + "   Where tSchChallanNo='" + txtChallanNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                cmd.CommandText = SQL;
                                cmd.ExecuteNonQuery();
                                ModifyVehLedgers();
                            }
                            else
                            {
                                if (txtGRNo.Text.Trim() != "")
                                {
                                    SQL = " Update tptDocChallanDetails Set tSchAmount=" + txtGrandTotal.Text + ", tSchBookingNo='" + cbBookingNo.Text + "'  Where tSchLrNo='" + txtGRNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();

                                    decimal GrandTotals = Convert.ToDecimal(txtGrandTotal.Text) - OldGrGrandTotal;
                                    SQL = " Update tptDocChallan Set tSchGrandTotal=tSchGrandTotal+" + GrandTotals + " Where tSchChallanNo='" + challan + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            //Details Deleting
                            SQL = " Delete from tptBookingDocketDetail Where DocBookingNo='" + cbBookingNo.Text + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
                            {
                                DataTable dtCategoryDetail = ClassForLocVar.dtCategoriesAddedMoreThanOne;
                                for (int CategoriesForMoreDetail = 0; CategoriesForMoreDetail < dtCategoryDetail.Rows.Count; CategoriesForMoreDetail++)
                                {
                                    SQL = " Insert Into tptBookingDocketDetail Values('" + GeneralClass.CompID + "', '" + GeneralClass.FnYrCode + "', " + dtCategoryDetail.Rows[CategoriesForMoreDetail][0] + ",  " +
                                        " '" + cbBookingNo.Text + "', '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][2].ToString() + "', '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][3].ToString() + "', " +
                                        " '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][4].ToString() + "',  '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][5].ToString() + "', '" + dtCategoryDetail.Rows[CategoriesForMoreDetail][6].ToString() + "')";
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            SavePartyLedgers();

                            OlTrSave.Commit();
                            MessageBox.Show("Docket Booking Updated Successfully", "Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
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
