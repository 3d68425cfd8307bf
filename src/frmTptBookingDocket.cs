/*
 * Loads, blanks and numbers the transport booking docket entry form. fillBookedEntry reads one
 * saved docket by booking number for the current company and financial year and copies its columns
 * into the form's controls. For a challan-type booking it then calls fillChallan, which loads the
 * linked vehicle challan, its TDS setting and the advance cash or bank account. RefreshForm clears
 * every field for a new entry, refills the combos, derives the next SELF booking number and calls
 * GenerateLrGrNO to build the next G.R. number from the series settings. ControlSettingAtLoad
 * shows, hides and resizes controls from GeneralClass settings. StatusCheck, CancelMode and
 * ClassForLocVar.dtCategoriesAddedMoreThanOne are shared state that the load path and RefreshForm
 * set in opposite ways.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Media;
using System.ServiceProcess;
using System.Windows.Forms;


namespace DRATAVIO
{
    public partial class frmTptBookingDocket : Form, ICommon
    { 
        /// <summary>
        /// Fills the form from the saved docket whose DocBookingNo equals BKNo, reading most fields
        /// by column ordinal, so the column order of tptBookingDocket must match these indexes. If
        /// no row matches, only a warning is shown. The form then keeps its old values, apart from
        /// StatusCheck and the two combos disabled first.
        /// </summary>
        public void fillBookedEntry(string BKNo)
        {
            // StatusCheck becomes true here and false in RefreshForm. The booking number and type
            // combos are locked so the loaded docket's key and type cannot be changed while it is
            // open.
            StatusCheck = true;
            cbBookingNo.Enabled = false;
            cbType.Enabled = false;
            // A null BKNo is treated as empty, and single quotes are doubled before the value is
            // placed in the literal.
            SQL = " Select * from tptBookingDocket where DocBookingNo='" + (BKNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
            {
                cbBookingNo.Text = dt.Rows[0][3].ToString();
                dtpBookingDate.Value = Convert.ToDateTime(dt.Rows[0][4]);
                txtGRNo.Text = dt.Rows[0][5].ToString();
                dtpGRDate.Value = Convert.ToDateTime(dt.Rows[0][6]);
                // The docket stores codes, and their display names are looked up in the master
                // tables. SqlLiteral turns the cell into quoted-safe text, and the raw party code
                // is kept in CodeParty.
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + SqlLiteral(dt.Rows[0][7]) + "' ", "mLedger");
                CodeParty = dt.Rows[0][7].ToString();
                pnlLedger.Visible = false;

                txtFromStation.Text = GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlLiteral(dt.Rows[0][8]) + "' ", "mDistrict");
                dgvFromStation.Visible = false;
                txtToStation.Text = GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlLiteral(dt.Rows[0][9]) + "' ", "mDistrict");
                dgvToStation.Visible = false;
                txtBillNo.Text = dt.Rows[0][10].ToString();
                dtpBillDate.Value = Convert.ToDateTime(dt.Rows[0][11]);
                cbDeliveryMode.Text = dt.Rows[0][12].ToString();
                cbPayMode.Text = dt.Rows[0][13].ToString();
                txtConsignee.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + SqlLiteral(dt.Rows[0][14]) + "' ", "mLedger");
                pnlConsignee.Visible = false;
                txtConsignor.Text = GeneralClass.FindCode("Select ConName from mConsignee Where ConCode='" + SqlLiteral(dt.Rows[0][15]) + "' ", "mConsignee");
                dgvConsignor.Visible = false;
                // Category and unit names come from the in-memory dtCategorys and dtUnits tables.
                // First requires the saved code to exist there; otherwise it throws out of this
                // method and the fields after it stay unfilled.
                cbCategory.Text = dtCategorys.AsEnumerable().Where(d => (d["CatCode"].ToString() == Convert.ToString(dt.Rows[0][16]))).Select(d => d["Category"].ToString()).First();
                txtNoOfCase.Text = dt.Rows[0][17].ToString();
                cbBillingOn.Text = dt.Rows[0][18].ToString();
                // Weights are rounded to DecimalInWeightTptReqrd places and the rate to
                // DecimalInRateReqrd places. With 2 places, for example, 12.3456 shows as 12.35.
                txtActualWeight.Text = Math.Round(Convert.ToDecimal(dt.Rows[0][19]), GeneralClass.DecimalInWeightTptReqrd).ToString();
                txtChargedWeight.Text = Math.Round(Convert.ToDecimal(dt.Rows[0][20]), GeneralClass.DecimalInWeightTptReqrd).ToString();
                cbUnit.Text = dtUnits.AsEnumerable().Where(d => (d["UntCode"].ToString() == Convert.ToString(dt.Rows[0][21]))).Select(d => d["Unit"].ToString()).First();
                txtRate.Text = Math.Round(Convert.ToDecimal(dt.Rows[0][22]), GeneralClass.DecimalInRateReqrd).ToString();
                txtFreight.Text = dt.Rows[0][23].ToString();
                txtHamali.Text = dt.Rows[0][24].ToString();
                txtLocal.Text = dt.Rows[0][25].ToString();
                txtLrCharges.Text = dt.Rows[0][26].ToString();
                txtDoorDelivery.Text = dt.Rows[0][27].ToString();
                txtPackAndForwrd.Text = dt.Rows[0][28].ToString();
                txtCod.Text = dt.Rows[0][29].ToString();
                txtTotal.Text = dt.Rows[0][30].ToString();
                // A docket saved without a tax (none in the list) opens with the tax box empty.
                cbTax.Text = dtTax.AsEnumerable().Where(d => (d["TaxCode"].ToString() == Convert.ToString(dt.Rows[0][31]))).Select(d => d["TaxName"].ToString()).FirstOrDefault();
                txtTax.Text = dt.Rows[0][32].ToString();
                txtGrandTotal.Text = dt.Rows[0][33].ToString();
                // Keeps the grand total as it was saved, separate from the text box that the user
                // may later change.
                OldGrGrandTotal = Convert.ToDecimal(dt.Rows[0][33]);
                dtpDelevery.Value = Convert.ToDateTime(dt.Rows[0][41]);
                txtPartyRefNo.Text = dt.Rows[0][43].ToString();
                txtPartyBillValue.Text = dt.Rows[0][44].ToString();
                txtChallanNo.Text = dt.Rows[0][45].ToString();
                cbType.Text = dt.Rows[0][46].ToString();
                cbServiceTaxPaidBy.Text = dt.Rows[0][50].ToString();
                txtRemark1.Text = dt.Rows[0][51].ToString();
                txtRemark2.Text = dt.Rows[0][52].ToString();
                // If column 53 is null or not numeric, the conversion throws and the catch
                // swallows it. The box is only ever set to checked here, never cleared, so any
                // other value leaves the state that RefreshForm gave it.
                try
                {
                    if (Convert.ToInt32(dt.Rows[0][53]) == 1) chkCCAttached.Checked = true;
                } 
                catch(Exception) { }
                // Only type index 0 shows the challan group.
                if (cbType.SelectedIndex == 0) GrpBoxChallan.Visible = true;
                else GrpBoxChallan.Visible = false;
                // The linked challan is loaded only when a challan number was saved. If challan
                // issue is switched off in settings, the group is hidden again after filling, so
                // its values are loaded but not shown.
                if (cbType.SelectedIndex == 0 && txtChallanNo.Text.Trim() != "")
                {
                    fillChallan();
                    if (GeneralClass.TptChallanIssueReqrd == false) GrpBoxChallan.Visible = false;
                }
                // Clearing the selection first stops a previous docket's phone entry from staying.
                // When no PhdCode matches, First throws and the catch swallows it, so the combo
                // and label keep the hidden state set by RefreshForm.
                cbPhoneDirectory.SelectedIndex = -1;
                try
                {
                    cbPhoneDirectory.Text = dtPhoneDir.AsEnumerable().Where(d => (d["PhdCode"].ToString() == Convert.ToString(dt.Rows[0]["DocPHD"]))).Select(d => d["PhdName"].ToString()).First();
                    cbPhoneDirectory.Visible = true;
                    lblPhoneDirectory.Visible = true;
                }
                catch(Exception) { }
                // A cancelled docket (DocCancel = 1) still loads fully; it only raises the warning
                // and sets CancelMode, which RefreshForm resets to false.
                if (Convert.ToInt16(dt.Rows[0]["DocCancel"]) == 1)
                {
                    MessageBox.Show("This Booking is Cancelled , No Updation Allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    CancelMode = true;
                }
                // From here on, columns are read by name rather than ordinal.
                txtVehicleRate.Text = dt.Rows[0]["DocVehRate"].ToString();
                txtAdvancePartyToBeDebit.Text = dt.Rows[0]["DocAdvParty"].ToString();
                txtToStation2.Text = GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + SqlLiteral(dt.Rows[0]["DocToStn2"]) + "' ", "mDistrict");
                dgvToStation2.Visible = false;

                cbTypeImpExpReg.Text = dt.Rows[0]["DocImpExpType"].ToString();
                txtContainerNo.Text = dt.Rows[0]["DocContainerNo"].ToString();
                txtSealNo.Text = dt.Rows[0]["DocSealNo"].ToString();
                txtEWayBillNo.Text = dt.Rows[0]["DocEwayBillNo"].ToString();
                cbReverseCharge.Text = dt.Rows[0]["DocRevCharge"].ToString();
                // The advance cash or bank account is looked up only when the stored code is
                // neither null nor blank, because First throws when nothing matches.
                if (!(dt.Rows[0]["DocAdvPartyCashBank"] is DBNull))
                {
                    if (dt.Rows[0]["DocAdvPartyCashBank"].ToString().Trim() != "")
                    {
                        cbCashBankPartyAdvRecd.Text = dtCashBank.AsEnumerable().Where(d => (d["PLLdgCode"].ToString() == Convert.ToString(dt.Rows[0]["DocAdvPartyCashBank"]))).Select(d => d["Party"].ToString()).First();
                    }
                }

                txtChequeNoParty.Text = dt.Rows[0]["DocAdvPartyChequeNo"].ToString();
                // A null cheque date leaves the picker at its current value, which RefreshForm
                // sets to the current date.
                if (!(dt.Rows[0]["DocAdvPartyChequeDate"] is DBNull)) dtpChequeParty.Value = Convert.ToDateTime(dt.Rows[0]["DocAdvPartyChequeDate"]);
                // A transport mode code missing from dtTransMode is ignored, and the combo keeps
                // its text.
                try
                {
                    cbModeOfTransport.Text = dtTransMode.AsEnumerable().Where(d => (d["MotCode"].ToString() == Convert.ToString(dt.Rows[0]["DocMotCode"]))).Select(d => d["MotName"].ToString()).First();
                }
                catch (Exception) { }
                // With more than one category per G.R. allowed, the detail rows go into the shared
                // ClassForLocVar.dtCategoriesAddedMoreThanOne table. RefreshForm replaces that
                // table with an empty one; with the setting off, the table is left as it was.
                if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd == true)
                {
                    SQL = " Select DocSerial as Sr, DocBookingNo as BookingNo, DocCatCode as CatCode, DocUntCode as UntCode, DocNoOfCase as NoOfBox," +
                            "  DocActualWeight as ActualWt, DocChargedWeight as ChargedWt from tptBookingDocketDetail  Where DocBookingNo='" + (BKNo ?? "").Replace("'", "''") + "' and " +
                            "CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    System.Data.DataTable dtCategoriesAddedMoreThanOne = GeneralClass.SelectionQuery(SQL);
                    ClassForLocVar.dtCategoriesAddedMoreThanOne = dtCategoriesAddedMoreThanOne;
                }
                // Called last, once every amount and weight box has been filled.
                MakeTotalAndGrandTotal();
            }
            else MessageBox.Show("No Booking Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Loads the vehicle challan named in txtChallanNo for the current company, joined to
        /// mLedger through the vehicle code so the vehicle's ledger name and code come back in one
        /// row. Row 0 is read without a count check, so a matching challan must exist;
        /// fillBookedEntry calls this only when the challan number is not blank.
        /// </summary>
        private void fillChallan()
        {
            SQL = " Select tSchChallanNo, tSchChallanDate, Party, tSchFreightVeh, tSchAdvanceVeh, mLedger.LdgCode as VehCode, tSchChequeNo,  tSchChequeDate, tSchBrokCode, tSchVasuli, tSchAdvanceVehCash, tSchVasuliRecdType, tSchBaseOn, tSchChargedWeight, tSchRate,  tSchFeulPaid, tSchDeductionVeh, tSchTdsCode, tSchTdsVeh, TdsType from tptDocChallan  Join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode  Where tSchChallanNo='" + txtChallanNo.Text.Replace("'", "''") + "' and tptDocChallan.CompID='"+GeneralClass.CompID+"' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            dtpChallan.Value = Convert.ToDateTime(dt.Rows[0][1]);
            // The vehicle name goes to the text box when VehicleLedgerShowReqrd is the string
            // "True", and to the vehicle combo otherwise. Vcode keeps the ledger code either way.
            if (GeneralClass.VehicleLedgerShowReqrd == "True") txtVehicleNo.Text = dt.Rows[0][2].ToString();
            else cbVehicle.Text = dt.Rows[0][2].ToString(); 
            Vcode = dt.Rows[0][5].ToString();
            pnlVehicle.Visible = false;
            txtFreightVeh.Text = dt.Rows[0][3].ToString();
            txtAdvancePaid.Text = dt.Rows[0][4].ToString();

            txtChequeNo.Text = dt.Rows[0][6].ToString(); //tSchChequeNo
            dtpCheque.Value = Convert.ToDateTime(dt.Rows[0][7]);//tSchChequeDate

            txtBroker.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + SqlLiteral(dt.Rows[0][8]) + "' ", "mLedger"); //tSchBrokCode
            pnlBroker.Visible = false;

            txtVasuli.Text = dt.Rows[0][9].ToString(); //tSchVasuli
            // From here on, challan columns are read by name.
            txtAdvInCashOnly.Text = dt.Rows[0]["tSchAdvanceVehCash"].ToString(); //tSchAdvanceVehCash
            cbVasuliRecdType.Text = dt.Rows[0]["tSchVasuliRecdType"].ToString(); //tSchVasuliRecdType
            cbBaseOnVeh.Text = dt.Rows[0]["tSchBaseOn"].ToString(); //tSchBaseOn
            txtWeightVeh.Text = dt.Rows[0]["tSchChargedWeight"].ToString(); //tSchChargedWeight
            txtRateVeh.Text = dt.Rows[0]["tSchRate"].ToString(); //tSchRate
            txtFeul.Text = dt.Rows[0]["tSchFeulPaid"].ToString(); //tSchFeulPaid
            txtDeduction.Text = dt.Rows[0]["tSchDeductionVeh"].ToString(); //tSchDeductionVeh
            txtTDS.Text = dt.Rows[0]["tSchTdsVeh"].ToString(); //tSchTdsVeh
            // A TDS code with no match in dtTdsTax leaves cbTDS unchanged.
            try
            {
                cbTDS.Text = dtTdsTax.AsEnumerable().Where(d => (d["TaxCode"].ToString() == Convert.ToString(dt.Rows[0]["tSchTdsCode"]))).Select(d => d["TaxName"].ToString()).First(); //tSchTdsCode
            }
            catch(Exception) { }
            string TDSType = dt.Rows[0]["TdsType"].ToString();
            // A TDS type of "Not Applicable" (compared after trimming) hides the TDS label, combo
            // and amount. Any other type shows them and puts the type after "TDS : " in the label.
            if (TDSType.Trim().Equals("Not Applicable"))
            {
                lblTds.Visible = false;
                cbTDS.Visible = false;
                txtTDS.Visible = false;
            }
            else
            {
                lblTds.Visible = true;
                lblTds.Text = "TDS : " + TDSType;
                cbTDS.Visible = true;
                txtTDS.Visible = true;
            }
            // The from-purchase checkbox follows the tSchFromPur flag of the challan detail row
            // that matches both this G.R. number and the challan.
            bool b = Convert.ToBoolean(GeneralClass.FindCode("Select tSchFromPur from tptDocChallanDetails Where tSchLrNo='" + txtGRNo.Text.Replace("'", "''") + "'  and tSchChallanNo='" + txtChallanNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tptDocChallanDetails"));
            if (b) chbFromPurcchaseNotEffectInLedger.Checked = true;
            else chbFromPurcchaseNotEffectInLedger.Checked = false;
       
            //Getting CashBankParty in CBOX
            SQL = " Select PLLdgCode, Party from tPartyLedger Join mLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode  Where PLTranType='Paid Advance' and PLCredit >0 and PLTranNo='" + txtChallanNo.Text.Replace("'", "''") + "' and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";
            // The account comes from the 'Paid Advance' party-ledger entry with a positive credit
            // posted under this challan number. If there is no such entry, cbCashBank keeps its
            // current text.
            dt = GeneralClass.SelectionQuery(SQL);
            if(dt.Rows.Count>0)cbCashBank.Text = dt.Rows[0][1].ToString();
        }

        /// <summary>
        /// Turns any value into the content of a SQL string literal. Convert.ToString gives "" for
        /// null and DBNull, and each single quote is doubled, so a'b becomes a''b.
        /// </summary>
        private static string SqlLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// Derives the next G.R. number. The serial is one more than the highest DocSerial for the
        /// company and financial year, and makeSeries combines it with the prefix, suffix and digit
        /// count of the 'G.R. No.' series in mSeries. Any failure, such as a missing series row,
        /// shows a "Check Series" error and leaves txtGRNo and txtSerial unchanged.
        /// </summary>
        private void GenerateLrGrNO()
        {
            try
            {
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='G.R. No.' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                DataTable dtGrSr = GeneralClass.SelectionQuery(SQL);
                SQL = " Select max(DocSerial)+1 as maxid from tptBookingDocket Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtGrNo = GeneralClass.SelectionQuery(SQL);
                // With no dockets yet, max(DocSerial)+1 is NULL, so the serial comes from the
                // series' starting value; a starting value of 1, for example, gives serial 1.
                // Starting text that is not numeric makes Convert.ToInt32 throw into the catch.
                if (dtGrNo.Rows[0][0] is DBNull)
                {
                    string str = GeneralClass.FindCode("Select starting from mSeries where Type='G.R. No.' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtGrNo.Rows[0][0] = Convert.ToInt32(str);
                }
                if (dtGrNo.Rows[0][0] is DBNull)
                {
                    if (dtGrNo.Rows.Count > 0)
                    {
                        txtGRNo.Text = dtGrNo.Rows[0][4].ToString();
                        txtSerial.Text = dtGrNo.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // For example, dockets up to DocSerial 41 give serial 42. makeSeries formats
                    // it with the series settings, and txtSerial keeps the bare 42.
                    txtGRNo.Text = GeneralClass.makeSeries(dtGrSr.Rows[0][0].ToString(), dtGrSr.Rows[0][1].ToString(), dtGrSr.Rows[0][2].ToString(), Convert.ToInt32(dtGrNo.Rows[0][0]));
                    txtSerial.Text = dtGrNo.Rows[0][0].ToString();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("Check Series \n" + exp.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Applies the GeneralClass settings to the form. It picks the default booking type, shows
        /// or hides optional fields, and changes some widths alongside.
        /// </summary>
        private void ControlSettingAtLoad()
        {
            cbType.Enabled = true;
            // cbType is enabled first so the default can be set; the challan-issue setting below
            // may lock it again.
            cbType.Text = GeneralClass.DefaultBookingType;
            //In tptBookingDocket, TptCategoriesMoreThanOneInGrEntryReqrd
            if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
            {
                cbBillingOn.Width = 78;
                btnAddForCategories.Visible = true;
            }
            else
            {
                cbBillingOn.Width = 102;
                btnAddForCategories.Visible = false;
            }

            //In tptBookingDocket, TptReverseChargeInBookingReqrd
            if (!GeneralClass.TptReverseChargeInBookingReqrd)
            {
                lblReverseCharge.Visible = false;
                cbReverseCharge.Visible = false;
            }

            //In tptBookingDocket, TransModeInBookingReqrd
            if (!GeneralClass.TptTransportModeInBoookingReqrd)
            {
                lblModeOfTransport.Visible = false;
                cbModeOfTransport.Visible = false;
            }

            //In tptBookingDocket, TptInvoiceReqrd
            if (!GeneralClass.TptInvoiceReqrd)
            {
                lblPartyComp.Visible = false;
                txtParty.Visible = false;
                rtbPartyDetails.Visible = false;
            }

            // The labels of the extra charge fields take the headings configured in settings
            // rather than fixed text.
            lblHamali.Text = GeneralClass.TptHamaliHeadingGrBook; //TptHamaliHeadingGrBook
            lblLocal.Text = GeneralClass.TptLocalHeadingGrBook; //tptLocalHeadingGrBook
            lblPackAndForw.Text = GeneralClass.TptPackAndForwHeadingGrBook; //TptPackAndForwHeadingGrBook
            lblCod.Text = GeneralClass.TptBarrierHeadingGrBook; //TptBarrierHeadingGrBook

            //In tptBookingDocket, TptPartyBillDetailsInBookingReqrd
            if (!GeneralClass.TptPartyBillDetailsInBookingReqrd) grpParty.Visible = false;

            //In tptBookingDocket, TptExpectedDeliverInBookingReqrd
            if (!GeneralClass.TptExpectedDeliverInBookingReqrd)
            {
                lblExpectedDelivery.Visible = false;
                dtpDelevery.Visible = false;
                cbPayMode.Width = 181;
            }

            //In tptBookingDocket, TptConsigneeCopyAttachInBookingReqrd
            if (!GeneralClass.TptConsigneeCopyAttachInBookingReqrd) chkCCAttached.Visible = false;

            //In tptBookingDocket, TptRemarksInBookingReqrd
            if (!GeneralClass.TptRemarksInBookingReqrd)
            {
                lblRemarks1.Visible = false;
                txtRemark1.Visible = false;
                lblRemarks2.Visible = false;
                txtRemark2.Visible = false;
                lblEwayBillNo.Visible = false;
                txtEWayBillNo.Visible = false;
            }

            //In tptBookingDocket, TptChallanIssueReqrd
            if (!GeneralClass.TptChallanIssueReqrd)
            {
                // Without challan issue, the type is forced to index 0, locked, and the challan
                // group is hidden. Focus moves to the booking date because cbType can no longer
                // take it.
                cbType.SelectedIndex = 0;
                dtpBookingDate.Focus();
                cbType.Enabled = false;
                GrpBoxChallan.Visible = false;
            }

            //In tptBookingDocket, TptDeductionOptionInChallanIssueReqrd
            if (GeneralClass.TptDeductionOptionInChallanIssueReqrd)
            {
                lblDeduction.Visible = true;
                txtDeduction.Visible = true;
            }

            //In tptBookingDocket, TptPayModeShowInBookingReqrd
            if (!GeneralClass.TptPayModeShowInBookingReqrd)
            {
                cbPayMode.Visible = false;
                lblPayMode.Visible = false;
            }

            //In tptBookingDocket, TptGstPaidByShowInBookingReqrd
            if (!GeneralClass.TptGstPaidByShowInBookingReqrd)
            {
                lblGstPaidBy.Visible = false;
                cbServiceTaxPaidBy.Visible = false;
            }

            //In tptBookingDocket, TptPurchaseBillsFromBrokersReqrd
            if (GeneralClass.TptPurchaseBillsFromBrokersReqrd) chbFromPurcchaseNotEffectInLedger.Visible = true;
        }

        /// <summary>
        /// Resets the form for a new docket. It clears or defaults every field, applies the
        /// visibility settings, refills the combos, derives the next booking and G.R. numbers and
        /// sets StatusCheck to false. An exception at any step shows "Error in Refresh", and every
        /// step after it is skipped.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                PodReceived = false;
                BankModeParty = false;
                grpCashBankForPartyAdvRecd.Visible = false;
                txtChequeNoParty.Text = "";
                dtpChequeParty.Value = DateTime.Now;
                txtEWayBillNo.Text = "";
                txtRemark1.Text = "";
                txtRemark2.Text = "";
                TdsTaxCode = "";
                txtTDS.Text = "0";
                txtDeduction.Text = "0";
                chbFromPurcchaseNotEffectInLedger.Checked = false;
                txtFeul.Text = "0";
                // cbBaseOnVeh must have at least three items at this point. Its text is replaced
                // later by the default billing-on setting.
                cbBaseOnVeh.SelectedIndex = 2;
                txtRateVeh.Text = "0";
                txtWeightVeh.Text = "0";
                // Replaces the shared multi-category table filled by fillBookedEntry, so a
                // previous docket's detail rows do not carry over.
                ClassForLocVar.dtCategoriesAddedMoreThanOne = new DataTable();

                //In tptBookingDocket, TptRateDetailsInChallanForVehicleReqrd
                if (GeneralClass.TptRateDetailsInChallanForVehicleReqrd)
                {
                    btnAddForChallanDetails.Visible = true;
                    txtBroker.Width = 512;
                }
                else
                {
                    btnAddForChallanDetails.Visible = false;
                    txtBroker.Width = 539;
                }
                cbTypeImpExpReg.SelectedIndex = 0;
                txtContainerNo.Text = "";
                txtSealNo.Text = "";
                //In tptBookingDocket, TptGrDetailsInBookingReqrd
                if (GeneralClass.TptGrDetailsInBookingReqrd) btnAddImportDetaails.Visible = true;
                else btnAddImportDetaails.Visible = false;

                //In tptBookingDocket, TptToStationReqrd
                if (GeneralClass.TptToStationReqrd)
                {
                    lblToStation2.Visible = true;
                    txtToStation2.Visible = true;
                    dgvToStation2.Visible = true;
                }
                else
                {
                    lblToStation2.Visible = false;
                    txtToStation2.Visible = false;
                    dgvToStation2.Visible = false;
                }

                cbVasuliRecdType.SelectedIndex = 0;
                //In tptBookingDocket, TptVasuliReqrd
                if (GeneralClass.TptVasuliReqrd == "True")
                {
                    lblVasuli.Visible = true;
                    txtVasuli.Visible = true;
                    lblVasuliRecdType.Visible = true;
                    cbVasuliRecdType.Visible = true;
                }
                else
                {
                    lblVasuli.Visible = false;
                    txtVasuli.Visible = false;
                    lblVasuliRecdType.Visible = false;
                    cbVasuliRecdType.Visible = false;
                }

                //In tptBookingDocket, TptAdvanceRecevingInGrEntryReqrd
                if (GeneralClass.TptAdvanceRecevingInGrEntryReqrd)
                {
                    lblAdvancePartyToBeDebit.Visible = true;
                    txtAdvancePartyToBeDebit.Visible = true;
                    btnAddForBankOrCashForPartyAdvRecd.Visible = true;
                }
                else
                {
                    lblAdvancePartyToBeDebit.Visible = false;
                    txtAdvancePartyToBeDebit.Visible = false;
                    btnAddForBankOrCashForPartyAdvRecd.Visible = false;
                } 
                txtVehicleRate.Text = "0";
                //In tptBookingDocket, TptRatesForVehicleInDocBookReqrd
                if (GeneralClass.TptRatesForVehicleInDocBookReqrd == "True" && cbType.SelectedIndex == 0)
                {
                    lblVehicleRate.Visible = true;
                    txtVehicleRate.Visible = true;
                    rectangleShapeVeh.Visible = true;
                }
                else
                {
                    lblVehicleRate.Visible = false;
                    txtVehicleRate.Visible = false;
                    rectangleShapeVeh.Visible = false;
                }

                // Clears the cancelled state that a previously loaded docket may have set.
                CancelMode = false;
            lblPhoneDirectory.Visible = false;
            cbPhoneDirectory.Visible = false;
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDown;
            // fillCombos runs before the combos below are given default indexes.
            fillCombos();

            if (cbType.SelectedIndex == 0) fillSeriesChallan();
            // StatusCheck is false after a refresh and true after fillBookedEntry.
            StatusCheck = false;
            // cbType is unlocked again only when challan issue is enabled, undoing the lock set by
            // fillBookedEntry.
            if (GeneralClass.TptChallanIssueReqrd) cbType.Enabled = true;
            
            txtFromStation.Text = null;
            // The from station starts with the configured default station, while both to-station
            // boxes start blank.
            txtFromStation.Text = GeneralClass.TptDefaultFromStn;
            dgvFromStation.Visible = false;

            txtToStation.Text = null;
            dgvToStation.Visible = false;
            txtToStation2.Text = null;
            dgvToStation2.Visible = false;

            txtParty.Text = null;
            pnlLedger.Visible = false;
            rtbPartyDetails.Text = "";

            txtConsignee.Text = null;
            pnlConsignee.Visible = false;
            rtbConsigneeDetails.Text = "";

            txtConsignor.Text = null;
            dgvConsignor.Visible = false;
            rtbConsignorDetails.Text = "";

            txtVehicleNo.Text = null;
            pnlVehicle.Visible = false;

            txtBroker.Text = null;
            pnlBroker.Visible = false;
            rtbBrokerDetails.Text = "";

            chkCCAttached.Checked = false;

            txtGRNo.Text = "";
            txtBillNo.Text = "";
            txtPartyRefNo.Text = "";
            txtNoOfCase.Text = "0";
            txtActualWeight.Text = "0.00";
            txtChargedWeight.Text = "0.00";
            txtRate.Text = "0.00";
            txtFreight.Text = "0.00";
            txtVasuli.Text = "0.00";
            txtHamali.Text = "0.00";
            txtLocal.Text = "0.00";
            // The G.R. charge starts at the configured default instead of zero.
            txtLrCharges.Text = GeneralClass.GRChargesDefault.ToString();
            txtDoorDelivery.Text = "0.00";
            txtPackAndForwrd.Text = "0.00";
            txtCod.Text = "0.00";
            txtTotal.Text = "0.00";
            txtTax.Text = "0.00";
            txtGrandTotal.Text = "0.00";
            txtPartyBillValue.Text = "0.00";
            txtFreightVeh.Text = "0.00";
            txtAdvancePaid.Text = "0.00";
            txtAdvInCashOnly.Text = "0";
            txtVehicleRate.Text = "0.00";
            txtAdvancePartyToBeDebit.Text = "0.00";
            txtChequeNo.Text = "";
            // These combos are filled from data and may be empty, so index 0 is set only when they
            // have items; the fixed-list combos are set directly.
            if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0;
            cbDeliveryMode.SelectedIndex = 0;
            cbPayMode.SelectedIndex = 0;
            cbBillingOn.SelectedIndex = 0;
            if (cbUnit.Items.Count > 0) cbUnit.SelectedIndex = 0;
            if (cbCashBank.Items.Count > 0) cbCashBank.SelectedIndex = 0;
            // The configured pay mode and billing-on defaults override the index 0 just chosen.
            // The billing-on default is also applied to the vehicle basis.
            cbPayMode.Text = GeneralClass.TptDefaultPayMode; //TptDefaultPayMode
            cbBillingOn.Text = GeneralClass.TptDefaultBillingOn;
            cbBaseOnVeh.Text = GeneralClass.TptDefaultBillingOn;
            // The next booking number takes the last six characters of the highest SELF
            // DocBookingNo in string order, adds one and prefixes "BK". For example, "BK100457"
            // gives 100458 and "BK100458". With no SELF bookings, max is NULL and the number
            // becomes BK100001. The query has no company or year filter, so the sequence is shared
            // across them.
            float n = 1;
            string Squery = " Select right(max(DocBookingNo),6) from tptBookingDocket Where DocBookType='SELF' ";
            // Runs on the shared GeneralClass.con, which must already be open for ExecuteReader.
            // The reader is closed in finally so that the connection can serve the following
            // queries even if reading fails.
            OleDbCommand cmd = new OleDbCommand(Squery, GeneralClass.con);
            cmd.CommandType = CommandType.Text;
            OleDbDataReader dr;
            dr = cmd.ExecuteReader();
            try
            {
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (dr.IsDBNull(0))
                        {
                            n = 100001;
                        }
                        else
                        {
                            n = Convert.ToSingle(dr.GetValue(0).ToString());
                            n = n + 1;
                        }
                    }
                }
            }
            finally
            {
                dr.Close();
            }

            cbBookingNo.Text = "BK" + n.ToString();
            // The generated booking number is locked against editing.
            cbBookingNo.Enabled = false;
            try
            {
                // GenerateLrGrNO shows its own errors; this catch keeps any other failure from
                // ending the refresh.
                GenerateLrGrNO();
            }
            catch(Exception) { }
            // Loads every docket of the company and year. With two or more of them, and G.R.
            // editing not allowed by settings, the G.R. box is disabled; nothing in this method
            // enables it again.
            SQL = " Select * from tptBookingDocket Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            if (dt.Rows.Count > 1) if (GeneralClass.TptGrNoEditableInBookingReqrd == false) txtGRNo.Enabled = false;
            // Focus goes to the type combo when it is usable, and to the booking date otherwise.
            if (cbType.Enabled) cbType.Focus();
            else dtpBookingDate.Focus();
            }
            catch(Exception exp)
            {
                MessageBox.Show("Error in Refresh "+exp.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
