/*
 * Loads a saved "OTHER" booking docket into the form's controls and resets the form for a new
 * booking. fillBookedEntry reads the docket row for the current company and financial year and
 * copies its columns into text boxes and combos. Stored codes are turned into display names
 * through GeneralClass.FindCode or the in-memory tables dtCategorys, dtUnits, dtTax and
 * dtPhoneDir. When the first entry of cbType is selected, fillBookedEntry calls fillChallan to
 * load the linked challan and the cash/bank ledger. RefreshForm clears the fields to defaults,
 * refills the combos, and works out the next booking number and, through GenerateLrGrNO, the next
 * LR/GR number. The fields SQL, StatusCheck, CancelMode, CodeParty, Vcode and OldGrGrandTotal hold
 * state shared with the rest of the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptBookingDocketOther : Form, ICommon
    {
        #region Fill Data
        /// <summary>
        /// Fill Entered Entry of Selected Booking
        /// </summary>
        /// <param name="BKNo">Selected Booking No</param>
        public void fillBookedEntry(String BKNo)
        {
            // StatusCheck is set true here and cleared by RefreshForm. The booking number and type
            // are locked before the query runs, so they stay locked even when no booking is found.
            StatusCheck = true;
            cbBookingNo.Enabled = false;
            cbType.Enabled = false;
            // A null BKNo becomes an empty string, and quotes are doubled so the value stays
            // inside the SQL literal. Because of the company and financial-year filter, the same
            // booking number from another year is not found.
            SQL = " Select * from tptBookingDocket where DocBookingNo='" + (BKNo ?? "").Replace("'", "''") + "'" +
                                                  " and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode+ "' " ;
            System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
            {
                // Columns are read by position, so each index must match the column order of
                // tptBookingDocket. Convert.ToDateTime throws if a date column is DBNull.
                cbBookingNo.Text = dt.Rows[0][3].ToString();
                dtpBookingDate.Value = Convert.ToDateTime(dt.Rows[0][4]);
                txtGRNo.Text = dt.Rows[0][5].ToString();
                dtpGRDate.Value = Convert.ToDateTime(dt.Rows[0][6]);
                txtParty.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + dt.Rows[0][7].ToString().Replace("'", "''") + "' ", "mLedger");
                // The text box shows the party name, while CodeParty keeps the raw ledger code.
                CodeParty = dt.Rows[0][7].ToString();
                pnlLedger.Visible = false;
                txtFromStation.Text = GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + dt.Rows[0][8].ToString().Replace("'", "''") + "' ", "mDistrict");
                dgvFromStation.Visible = false;
                txtToStation.Text = GeneralClass.FindCode("Select District from mDistrict Where DstCode='" + dt.Rows[0][9].ToString().Replace("'", "''") + "' ", "mDistrict");
                dgvToStation.Visible = false;
                txtBillNo.Text = dt.Rows[0][10].ToString();
                dtpBillDate.Value = Convert.ToDateTime(dt.Rows[0][11]);
                cbDeliveryMode.Text = dt.Rows[0][12].ToString();
                cbPayMode.Text = dt.Rows[0][13].ToString();
                txtConsignee.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + dt.Rows[0][14].ToString().Replace("'", "''") + "' ", "mLedger"); ;
                pnlConsignee.Visible = false;
                txtConsignor.Text = GeneralClass.FindCode("Select ConName from mConsignee Where ConCode='" + dt.Rows[0][15].ToString().Replace("'", "''") + "' ", "mConsignee");
                dgvConsignor.Visible = false;
                // First() throws InvalidOperationException when the stored code has no match in
                // dtCategorys. Nothing catches it here, so the exception leaves fillBookedEntry
                // with the remaining fields unfilled. The unit and tax lookups below behave the
                // same way.
                cbCategory.Text =  (from DataRow d in dtCategorys.AsEnumerable()
                             where d["CatCode"].ToString() == dt.Rows[0][16].ToString()
                             select d["Category"].ToString()).First();

                
                txtNoOfCase.Text = dt.Rows[0][17].ToString();
                cbBillingOn.Text = dt.Rows[0][18].ToString();
                txtActualWeight.Text = dt.Rows[0][19].ToString();
                txtChargedWeight.Text = dt.Rows[0][20].ToString();
                cbUnit.Text = (from DataRow d in dtUnits.AsEnumerable()
                             where d["UntCode"].ToString() == dt.Rows[0][21].ToString()
                             select d["Unit"].ToString()).First();
                txtRate.Text = dt.Rows[0][22].ToString();
                txtFreight.Text = dt.Rows[0][23].ToString();
                txtHamali.Text = dt.Rows[0][24].ToString();
                txtLocal.Text = dt.Rows[0][25].ToString();
                txtLrCharges.Text = dt.Rows[0][26].ToString();
                txtDoorDelivery.Text = dt.Rows[0][27].ToString();
                txtPackAndForwrd.Text = dt.Rows[0][28].ToString();
                txtCod.Text = dt.Rows[0][29].ToString();
                txtTotal.Text = dt.Rows[0][30].ToString();
                cbTax.Text = (from DataRow d in dtTax.AsEnumerable()
                             where d["TaxCode"].ToString() == dt.Rows[0][31].ToString()
                                   select d["TaxName"].ToString()).First();

                txtTax.Text = dt.Rows[0][32].ToString();
                txtGrandTotal.Text = dt.Rows[0][33].ToString();
                // OldGrGrandTotal keeps the grand total as it was loaded, apart from the editable
                // text box.
                OldGrGrandTotal = Convert.ToDecimal(dt.Rows[0][33]);
                // Columns 34 to 40, 42 and 47 to 49 are not copied into the form.
                dtpDelevery.Value = Convert.ToDateTime(dt.Rows[0][41]);
                txtPartyRefNo.Text = dt.Rows[0][43].ToString();
                txtPartyBillValue.Text = dt.Rows[0][44].ToString();


                txtChallanNo.Text = dt.Rows[0][45].ToString();         
                cbType.Text = dt.Rows[0][46].ToString();
                
                cbServiceTaxPaidBy.Text = dt.Rows[0][50].ToString();
                txtRemark1.Text = dt.Rows[0][51].ToString();
                txtRemark2.Text = dt.Rows[0][52].ToString();
                try
                {
                    // Column 53 may be null or non-numeric; the catch then ignores the failure.
                    // The box is only ever set true here, so it depends on RefreshForm having
                    // cleared it first.
                    if (Convert.ToInt32(dt.Rows[0][53]) == 1) chkCCAttached.Checked = true;
                }
                catch (Exception EX1) { }
                // Setting cbType.Text above selects the matching item. Only index 0 has a challan,
                // so the challan group is shown and filled only for that type.
                if (cbType.SelectedIndex == 0) GrpBoxChallan.Visible = true; else GrpBoxChallan.Visible = false;

                if (cbType.SelectedIndex == 0) fillChallan();

                // The combo is cleared first. If the PhdCode has no match, First() throws, the
                // catch swallows it, and the combo and its label stay empty and hidden as
                // RefreshForm left them.
                cbPhoneDirectory.SelectedIndex = -1;
                try
                {
                    cbPhoneDirectory.Text = (from DataRow d in dtPhoneDir.AsEnumerable()
                                             where d["PhdCode"].ToString() == dt.Rows[0]["DocPHD"].ToString()
                                             select d["PhdName"].ToString()).First();
                    cbPhoneDirectory.Visible = true;
                    lblPhoneDirectory.Visible = true;
                }
                catch (Exception EX2) { }
                // The cancel flag is read by name. A DocCancel of 1 shows a warning and sets
                // CancelMode, but the fields are still filled. A DBNull value makes
                // Convert.ToInt16 throw.
                if (Convert.ToInt16(dt.Rows[0]["DocCancel"]) == 1)
                {
                    MessageBox.Show("This Booking is Cancelled , No Updattion Allowed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    CancelMode = true;
                }
                txtVehicleRate.Text = dt.Rows[0]["DocVehRate"].ToString();
                txtAdvancePartyToBeDebit.Text = dt.Rows[0]["DocAdvParty"].ToString();
              }
            else
                MessageBox.Show("No Booking Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Fill Data of Selected Challan BySearch
        /// </summary>
        private void fillChallan()
        {
            // The inner join to mLedger on the vehicle code means a challan whose vehicle has no
            // ledger row returns no rows. In that case dt.Rows[0] below throws. The query filters
            // by company only, not by financial year.
            SQL = " Select tSchChallanNo,tSchChallanDate,Party,tSchFreightVeh,tSchAdvanceVeh,mLedger.LdgCode as VehCode,tSchChequeNo,tSchChequeDate,tSchBrokCode,tSchVasuli  " +
                  "from tptDocChallan join mLedger on tptDocChallan.tSchVehCode=mLedger.LdgCode " +
                                  "Where tSchChallanNo='" + txtChallanNo.Text.Replace("'", "''") + "'" +
                     " and tptDocChallan.CompID='" + GeneralClass.CompID + "' ";
          System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
          dtpChallan.Value = Convert.ToDateTime(dt.Rows[0][1]);
          // This setting is compared as the literal string "True". It decides whether the vehicle
          // name goes into the free-text box or into the vehicle combo.
          if (GeneralClass.VehicleLedgerShowReqrd == "True") { txtVehicleNo.Text = dt.Rows[0][2].ToString(); }
          else { cbVehicle.Text = dt.Rows[0][2].ToString(); }

            // Vcode keeps the vehicle's ledger code, while the controls show its name.
            Vcode = dt.Rows[0][5].ToString();
            pnlVehicle.Visible = false;
            txtFreightVeh.Text = dt.Rows[0][3].ToString();
            txtAdvancePaid.Text = dt.Rows[0][4].ToString();
            txtChequeNo.Text = dt.Rows[0][6].ToString();
            dtpCheque.Value = Convert.ToDateTime(dt.Rows[0][7]);
            txtBroker.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + dt.Rows[0][8].ToString().Replace("'", "''") + "' ", "mLedger");
            pnlBroker.Visible = false;
            txtVasuli.Text = dt.Rows[0][9].ToString();


            // This finds the ledger credited with "Paid Advance" for this challan, which is the
            // cash or bank account the advance came from. When no row exists, cbCashBank keeps its
            // current text.
            SQL = " Select PLLdgCode, Party from tPArtyLEdger join mLedger on tPartyLedger.PLLdgCode=mLedger.LdgCode where PLTranType='Paid Advance' and "+
                                                " PLCredit >0 and PLTranNo='"+txtChallanNo.Text.Replace("'", "''")+"' and tPartyLedger.CompId='"+ GeneralClass.CompID+"' ";

            dt = GeneralClass.SelectionQuery(SQL);
            if (dt.Rows.Count > 0) cbCashBank.Text = dt.Rows[0][1].ToString();
        }
        #endregion

        private void GenerateLrGrNO()
        {
            // This takes the highest numeric LR among this company's OTHER dockets for the year.
            // If MAX returns nothing convertible, Convert.ToInt64 throws to the caller.
            string maxLrNo=GeneralClass.FindCode(" Select MAX(CONVERT(INT, DocLrNo)) from tptBookingDocket Where CompId='" + GeneralClass.CompID + "' and FnYrCode='"+GeneralClass.FnYrCode+"' and DocBookType='OTHER' ","tptBookingDocket");
            int maxLength=maxLrNo.Length;

            long LR = Convert.ToInt64(maxLrNo) + 1;
            double nextLength = LR.ToString().Length;
            String zeros="";
            // Zeros are added only when the incremented number has fewer digits than the text of
            // the maximum. For example, 99 becomes 100 with no zeros, because nextLength 3 exceeds
            // maxLength 2.
            for (int i = 0; i < maxLength-nextLength; i++)
            {
                zeros += "0";
            }
            txtGRNo.Text = zeros + (LR).ToString();
        }   
        #region Form Initialization
        /// <summary>
        /// Everything runs inside one try block. A failure anywhere shows "Error in Refresh" and
        /// leaves the later fields with their old values.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                txtVehicleRate.Text = "0";
                // The vehicle rate box and its frame are shown only when the setting is "True" and
                // the booking type is index 0.
                if (GeneralClass.TptRatesForVehicleInDocBookReqrd == "True" && cbType.SelectedIndex == 0)
                {
                    lblVehicleRate.Visible = true;
                    txtVehicleRate.Visible = true;
                    this.rectangleShapeVeh.Visible = true;
                }
                else
                {
                    lblVehicleRate.Visible = false;
                    txtVehicleRate.Visible = false;
                    this.rectangleShapeVeh.Visible = false;
                }
                CancelMode = false;
                lblPhoneDirectory.Visible = false;
                cbPhoneDirectory.Visible = false;
                cbBookingNo.DropDownStyle = ComboBoxStyle.DropDown;
                // fillCombos runs before the SelectedIndex assignments below, so those combos have
                // items to select. The challan series is loaded only for type 0.
                fillCombos();
                if (cbType.SelectedIndex == 0) fillSeriesChallan();
                StatusCheck = false;
                cbType.Enabled = false;
                txtFromStation.Text = (String)null;
                // The from-station starts as the configured default station instead of staying
                // blank.
                txtFromStation.Text = GeneralClass.TptDefaultFromStn;
                dgvFromStation.Visible = false;
                txtToStation.Text = (String)null;
                dgvToStation.Visible = false;
                txtParty.Text = (String)null;
                pnlLedger.Visible = false;
                rtbPartyDetails.Text = "";
                txtConsignee.Text = (String)null;
                pnlConsignee.Visible = false;
                rtbConsigneeDetails.Text = "";
                txtConsignor.Text = (String)null;
                dgvConsignor.Visible = false;
                rtbConsignorDetails.Text = "";
                txtVehicleNo.Text = (String)null;
                pnlVehicle.Visible = false;
                txtBroker.Text = (String)null;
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
                // LR charges start at the configured default amount rather than zero.
                txtLrCharges.Text = GeneralClass.GRChargesDefault.ToString();
                txtDoorDelivery.Text = "0.00";
                txtPackAndForwrd.Text = "0.00";
                txtCod.Text = "0.00";
                txtTotal.Text = "0.00";
                txtTax.Text ="0.00";
                txtGrandTotal.Text="0.00";
                txtPartyBillValue.Text="0.00";
                txtFreightVeh.Text = "0.00";
                txtAdvancePaid.Text = "0.00";
                txtVehicleRate.Text="0.00";
                txtAdvancePartyToBeDebit.Text="0.00";
                txtChequeNo.Text = "";
                // Only the data-filled combos are guarded by Items.Count. Setting SelectedIndex to
                // 0 on an empty cbDeliveryMode, cbPayMode or cbBillingOn throws
                // ArgumentOutOfRangeException, which the outer catch reports. The configured
                // defaults then replace the first items of pay mode and billing.
                if (cbTax.Items.Count > 0) cbTax.SelectedIndex = 0;
                cbDeliveryMode.SelectedIndex = 0;
                cbPayMode.SelectedIndex = 0;
                cbBillingOn.SelectedIndex = 0;
                if (cbUnit.Items.Count > 0) cbUnit.SelectedIndex = 0;
                if (cbCashBank.Items.Count > 0) cbCashBank.SelectedIndex = 0;
                cbPayMode.Text = GeneralClass.TptDefaultPayMode;
                cbBillingOn.Text = GeneralClass.TptDefaultBillingOn;
                Double var = 1;
                // The query takes the last 8 characters of the largest booking number across all
                // OTHER dockets, for every company and year. For example, "BO10000041" gives
                // "10000041".
                string SQL = " Select right(max(DocBookingNo),8) from tptBookingDocket Where DocBookType='OTHER' ";
                OleDbDataReader reader = new OleDbCommand(SQL, GeneralClass.con) { CommandType = System.Data.CommandType.Text }.ExecuteReader();
                if (reader.HasRows)
                {
                    while (reader.Read())
                    {
                        // When there are no OTHER dockets, MAX is NULL and numbering starts at
                        // 10000001, which gives "BO10000001".
                        if (reader.IsDBNull(0))
                            var = 10000001;
                        else
                        {
                            // The text is parsed and then incremented, so 10000041 becomes
                            // 10000042.
                            var = Convert.ToSingle(reader.GetValue(0).ToString());
                            var++;
                        }
                    }
                }
                // The reader is closed before GenerateLrGrNO runs, which frees the shared
                // connection for that query.
                reader.Close();
                // The booking number is generated, not typed, so the combo is locked.
                cbBookingNo.Text = "BO" + var;
                cbBookingNo.Enabled = false;
                try
                {
                    // Errors from GR generation are swallowed, so txtGRNo stays empty as set above
                    // and the rest of the refresh still completes.
                    GenerateLrGrNO();
                }
                catch (Exception EX1) { }
                cbType.Focus();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in Refresh " + ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }
        #endregion 
    }
}
