/*
 * Writes a ledger record from the form's controls to the database, either as a new record (SAVE)
 * or as an update of an existing one (MODIFY), with the StatusCheck flag choosing which of the two
 * may run. Both paths ask the user to confirm, check the per-form rights row for any user other
 * than ADMIN, call ValidationCheck, turn unchecked date pickers into 1900-01-01 and weekday boxes
 * into 1 or 0, and then write mLedger. Both then call SaveLedger2, which inserts or updates the
 * companion mLedger2 row through a stored procedure chosen by whether that row exists. SAVE then
 * writes the opening balance with OpeningSave, while MODIFY calls OpeningModify only when the
 * current financial year is the company's earliest one. An exception at any step ends the
 * operation and is shown in an error message box.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Drawing;
using System.Linq;


namespace DRATAVIO
{
    public partial class frmLedger
    {
        #region SaveRecord
        /// <summary>
        /// Adds a new ledger; it only proceeds when StatusCheck is not true, which the else branch
        /// reports as MODIFY mode.
        /// </summary>
        public void SAVE()
        {
            DialogResult res;
            DataRow foundRow=null;

            try
            {
                // StatusCheck true means an existing ledger is loaded, so inserting would
                // duplicate it; MODIFY uses the opposite test.
                if (StatusCheck != true)
                {
                
                    res = MessageBox.Show("Are you sure to Save LEDGER ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // The user name is trimmed and upper-cased before comparing, so "admin" or
                        // " Admin " also skips the rights check.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                // Single throws when no rights row, or more than one, has FormName
                                // equal to this form's Name; the catch turns either case into one
                                // readable message.
                                foundRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            // A rights row whose OpSave is false stops the save here, before any
                            // table is written.
                            if (Convert.ToBoolean(foundRow["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // Runs after the rights check and before any write, so an exception from
                        // it leaves the database untouched and reaches the catch below.
                        ValidationCheck();

                        // 1900-01-01 is the value stored for every date whose picker is left
                        // unchecked, so an empty date is saved as that sentinel rather than as a
                        // null.
                        string tinDt = "1900-01-01";
                        string CstDt = "1900-01-01";
                        string DlExDt = "1900-01-01";
                        string DlExDt2 = "1900-01-01";
                        string InsuranceValidUpto = "1900-01-01";
                        string driverLicenseValidUpto = "1900-01-01";
                        string vehPerValidUpto = "1900-01-01";
                        string DOB = "1900-01-01";
                        string DOM = "1900-01-01";
                        string VehPerValidFrom = "1900-01-01";
                        string vehFitnessValidUpto = "1900-01-01";
                        // A checked picker is formatted as yyyy-MM-dd, e.g. 5 March 2024 becomes
                        // "2024-03-05", which matches the sentinel's layout.
                        if (dtpTinDate.Checked) tinDt = dtpTinDate.Value.ToString("yyyy-MM-dd");
                        if (dtpCstDate.Checked) CstDt = dtpCstDate.Value.ToString("yyyy-MM-dd");
                        if (dtpDLexpiry.Checked) DlExDt = dtpDLexpiry.Value.ToString("yyyy-MM-dd");
                        if (dtpDLexpiry2.Checked) DlExDt2 = dtpDLexpiry2.Value.ToString("yyyy-MM-dd");

                        if (dtpInsuValidUpto.Checked) InsuranceValidUpto = dtpInsuValidUpto.Value.ToString("yyyy-MM-dd");
                        if (dtpDrivLivValidUpto.Checked) driverLicenseValidUpto = dtpDrivLivValidUpto.Value.ToString("yyyy-MM-dd");
                        if (dtpVehPerValidUptoDate.Checked) vehPerValidUpto = dtpVehPerValidUptoDate.Value.ToString("yyyy-MM-dd");
                        if (dtpDOB.Checked) DOB = dtpDOB.Value.ToString("yyyy-MM-dd");
                        if (dtpDOM.Checked) DOM = dtpDOM.Value.ToString("yyyy-MM-dd");
                        if (dtpVehPerValidFromDate.Checked) VehPerValidFrom = dtpVehPerValidFromDate.Value.ToString("yyyy-MM-dd");
                        if (dtpFitnessValidUpto.Checked) vehFitnessValidUpto = dtpFitnessValidUpto.Value.ToString("yyyy-MM-dd");


                        // Each weekday box becomes 1 when ticked and 0 otherwise, giving seven
                        // integer flags for the insert.
                        int cdMonday;
                        int cdTuesday;
                        int cdWednesday;
                        int cdThursday;
                        int cdFriday;
                        int cdSaturday;
                        int cdSunday;
                        if (chbMonday.Checked == true) cdMonday = 1; else cdMonday = 0;
                        if (chbTuesday.Checked == true) cdTuesday = 1; else cdTuesday = 0;
                        if (chbWednesday.Checked == true) cdWednesday = 1; else cdWednesday = 0;
                        if (chbThursday.Checked == true) cdThursday = 1; else cdThursday = 0;
                        if (chbFriday.Checked == true) cdFriday = 1; else cdFriday = 0;
                        if (chbSaturday.Checked == true) cdSaturday = 1; else cdSaturday = 0;
                        if (chbSunday.Checked == true) cdSunday = 1; else cdSunday = 0;

                        // The insert has no column list, so the question marks are filled by
                        // position and the argument order below must follow mLedger's column order
                        // exactly.
                        SQL = " Insert into mLedger values (?,?,?,?, ?,?,?,?,?,?,? , ?,?,?,?,?,?, ?,?,?,?,?,?, ?,?,?, ?,?,?, ?,?,?,?,?,?, ?,?,?,?,?,?, ? ,?, ?, ?,?,?, ?,?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?,?,?, ?,?,?,?, ?, ?,?,?,?,?,  ?, ?, ?,?,?,  ?,?,?,?,?, ?,?,?,?, ?, ?,?,?, ?,?, ?,?,?,  ?,?,?,?,?, ?,?,?,?, ?,?, ?,?,?,?,?,  ?,?,?,?,?,  ? )";
                        // The company id comes first, then the code and the trimmed party name;
                        // CodeACG, CntCode, SttCode, DstCode, PlcCode, CodeTpt, CodeBnk, MRcode,
                        // RouteCode and AreaCode are codes held by the form rather than control
                        // text.
                        InsUpDeleCall(SQL, GeneralClass.CompID, txtCode.Text, cbParty.Text.Trim(), txtPrintAs.Text.Trim(), CodeACG, txtAddress.Text, CntCode, SttCode, cbPin.Text, DstCode, PlcCode, txtPhone.Text, txtFax.Text, txtEmail.Text, txtWeb.Text, txtConPerson.Text, txtMobile.Text, txtDesig.Text, txtConEmail.Text, txtConPerson2.Text, txtMobile2.Text, txtTin.Text, txtCst.Text, txtPan.Text, txtSerTaxNo.Text, txtDLNo.Text, txtCrLimit.Text, txtCrDays.Text, cbFollowUp.Text, cbBalanceType.Text, cbSalesRate.Text, CodeTpt, cbCategory.Text, CodeBnk, txtBranch.Text, txtBankAdd.Text, txtIFSCECode.Text, txtAcNo.Text, txtDName.Text, txtDAdd.Text, txtDAdd2.Text, txtDPhone.Text, txtAddress2.Text, txtAddress3.Text, txtTinHeading.Text, tinDt, txtCstHeading.Text, CstDt, DlExDt, txtDLNo2.Text, DlExDt2, txtCrDaysForInt.Text, txtIntPer.Text, cdMonday, cdTuesday, cdWednesday, cdThursday, cdFriday, cdSaturday, cdSunday, MRcode, RouteCode, AreaCode, cbPartyBillingType.Text, cbTptType.Text, txtEngineNo.Text, txtChasisNo.Text, txtPanNo.Text, txtInsuranceNo.Text, txtInsuranceCompany.Text, InsuranceValidUpto, txtBillDiscPer.Text, txtCreditBills.Text, txtPPDBillPer.Text, txtPPDQtrPer.Text, txtQtdBillPer.Text, txtQTDQtrPer.Text, txtCODBillDays.Text, txtCODQtrPer.Text, cbCalculationType.Text, txtVehType.Text, txtSize.Text, txtUnionName.Text, txtUnionAddress.Text, txtUnionAddress2.Text, txtChairPersonName.Text, txtChairPersonMobile.Text, txtExecutiveName.Text, txtExecutiveMobile.Text, txtUnionOffPhone.Text, txtUnionRegNo.Text, txtBehtiWebsiteLink.Text, txtBehtiId.Text, txtBehtiPassword.Text, txtDriverLicenseNo.Text, driverLicenseValidUpto, txtVehMake.Text, txtVehPermitNo.Text, txtVehPermitIssuedFrom.Text, vehPerValidUpto, cbView.Text, cbStockIssueRate.Text, txtShortName.Text, txtGSTNo.Text, txtExciseRegNo.Text, DOB, DOM, txtDelvGstNo.Text, txtDelvState.Text, cbTypeGST.Text, txtAadharNo.Text, VehPerValidFrom, txtVehPerValidInStates.Text, txtVehModel.Text, cbStatus.Text, cbTdsType.Text, txtFitnessCertificateNo.Text, vehFitnessValidUpto);
                        // The mLedger2 row, the opening balance and the change flag are written
                        // only after the mLedger insert has returned.
                        SaveLedger2();
                        // OpeningSave finds the new ledger's code by party name, so it must run
                        // after the mLedger insert above.
                        OpeningSave();
                        // Set only after every write above has returned without an exception.
                        GeneralClass.PartyMastChange = true;
                        MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Clears the form for the next entry once the success message is
                        // dismissed.
                        RefreshForm();
                    }
                  }
                else
                    MessageBox.Show("Running in MODIFY Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                // Rights failures, validation errors and database errors all end here and are
                // shown with their message text.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        /// <summary>
        /// Writes the second part of a ledger (reverse charge, HSN code, logo, watermark and SEZ
        /// flag), choosing the insert or the modify stored procedure by whether mLedger2 already
        /// holds this code, so SAVE and MODIFY can both call it.
        /// </summary>
        private void SaveLedger2()
        {
            // The SEZ radio button becomes 1 when Yes is checked and 0 otherwise.
            int szApp = 0;
            if (rbtnYesSEZ.Checked == true) szApp = 1;
            else szApp = 0;

            byte[] logo = null;
            Image imgCLogo = pcbLogo.Image;
            // One ImageConverter turns both pictures into byte arrays for the two VarBinary
            // parameters.
            ImageConverter converter = new ImageConverter();
            logo = (byte[])converter.ConvertTo(imgCLogo, typeof(byte[]));

            byte[] waterMark = null;
            Image imgCWaterMark = pcbWaterMark.Image;
            waterMark = (byte[])converter.ConvertTo(imgCWaterMark, typeof(byte[]));



            OleDbTransaction trnsc = null;
            // The existence test uses the code in txtCode, the same key passed as @LdgCode below.
            SQL = " Select LdgCode from mLedger2 Where LdgCode='" + txtCode.Text + "' ";
            Boolean chkData = GeneralClass.DataCheck(SQL);
            OleDbCommand comm = null;
            if (chkData != true)
            {
                // No row yet, so the insert procedure is used.
                comm = new OleDbCommand("SP_mLedger2", GeneralClass.con);
                comm.Transaction = trnsc;
            }
            else
            {
                // A row already exists, so the modify procedure is used with the same parameter
                // list.
                comm = new OleDbCommand("SP_mLedger2Modi");
                comm.Connection = GeneralClass.con;
            }
            // With OleDb, stored-procedure parameters are matched by position, not by name, so the
            // Add calls must follow the procedure's parameter order.
            comm.CommandType = CommandType.StoredProcedure;
            comm.Parameters.Add("@CompId", OleDbType.VarChar).Value = GeneralClass.CompID;
            comm.Parameters.Add("@LdgCode", OleDbType.VarChar).Value = txtCode.Text;
            comm.Parameters.Add("@ReverseCharge", OleDbType.VarChar).Value = cbReverseCharge.Text;
            comm.Parameters.Add("@HsnCode", OleDbType.VarChar).Value = HsnCode;
            comm.Parameters.Add("@cLogo", OleDbType.VarBinary).Value = logo;
            comm.Parameters.Add("@cWaterMark", OleDbType.VarBinary).Value = waterMark;
            // The integer 1 or 0 is passed into a Boolean-typed parameter.
            comm.Parameters.Add("@LdgSezApplicable", OleDbType.Boolean).Value = szApp;
            comm.ExecuteNonQuery();
        }
        /// <summary>
        /// Records the opening balance for the ledger just inserted: one mOpLedger row with a fresh
        /// OPL code and, for a Dr or Cr balance, a matching Opening row in tPartyLedger.
        /// </summary>
        private void OpeningSave()
        {
            string RefCode = "";
            // the party as SAVE and MODIFY write it; "" when there is none (as GeneralClass.FindCode)
            OleDbCommand cmdLdg = new OleDbCommand("Select LdgCode from mLedger where Party=?", GeneralClass.con);
            // The trimmed party name fills the single positional ?, giving the code of the ledger
            // that SAVE has just written under that name.
            cmdLdg.Parameters.AddWithValue("@Party", cbParty.Text.Trim());
            string ldgcode2 = Convert.ToString(cmdLdg.ExecuteScalar());
            // The parts are not zero-padded, so a year starting 1 April 2024 gives "2024-4-1".
            string OpDate = GeneralClass.FinYrSt.Year + "-" + GeneralClass.FinYrSt.Month + "-" + GeneralClass.FinYrSt.Day;
            string TrnType = "Opening";
            // Holds the numeric part of the next OPL code; it stays 1 only if the query below
            // returns no row.
            float Num = 1;

            // Takes the last five characters of the highest existing OplCode, e.g. "10007" from
            // "OPL10007".
            SQL = "Select right(max(OplCode),5) from mOpLedger";
            OleDbCommand comm = new OleDbCommand(SQL, GeneralClass.con);
            comm.CommandType = CommandType.Text;
            OleDbDataReader dr;
            dr = comm.ExecuteReader();
            if (dr.HasRows)
            {
                while (dr.Read())
                {
                    // An empty mOpLedger makes MAX return NULL, so numbering starts at 10001 and
                    // the first code is "OPL10001".
                    if (dr.IsDBNull(0))
                        Num = 10001;
                    else
                    {
                        // "10007" parses to 10007 and is incremented to 10008; a float holds
                        // five-digit values like these exactly.
                        Num = Convert.ToSingle(dr.GetValue(0).ToString());
                        Num++;
                    }
                }
            }
            // e.g. 10008 gives "OPL10008".
            RefCode = "OPL" + Num.ToString();
            // Columns go by position: company, new code, ledger code, amount, balance type,
            // opening date and financial-year code; the amount text is inserted unquoted, so it
            // must be a plain number.
            SQL = "Insert into mOpLedger values ('" + GeneralClass.CompID + "','" + RefCode + "','" + ldgcode2 + "'," + txtOpenAmt.Text + ", '" + cbBalAmtType.Text + "','" + OpDate + "','" + GeneralClass.FnYrCode + "')";
            InsUpDeleCall(SQL);
            // Only "Dr" and "Cr" write a party-ledger line; any other balance type leaves just the
            // mOpLedger row.
            if (cbBalAmtType.Text == "Dr")
            {
                // For Dr the amount takes the eleventh value, with zeros in the three before it;
                // the new code appears as both the fourth and the sixth value.
                SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + TrnType + "','" + ldgcode2 + "','" + RefCode + "','" + 0 + "', '" + RefCode + "','" + OpDate + "', " + 0 + "," + 0 + "," + 0 + ", " + txtOpenAmt.Text + ",'" + GeneralClass.FnYrCode + "')";
                InsUpDeleCall(SQL);
            }
            else if (cbBalAmtType.Text == "Cr")
            {
                // For Cr the amount takes the tenth value and the eleventh is 0, the reverse of
                // the Dr case.
                SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + TrnType + "','" + ldgcode2 + "','" + RefCode + "','" + 0 + "', '" + RefCode + "','" + OpDate + "', " + 0 + "," + 0 + ", " + txtOpenAmt.Text + "," + 0 + ",'" + GeneralClass.FnYrCode + "')";
                InsUpDeleCall(SQL);
            }
        }

        /// <summary>
        /// Brings the opening balance into line with the form during MODIFY: if the ledger has no
        /// mOpLedger row for this company it inserts one exactly as OpeningSave does, otherwise it
        /// updates the existing opening row and the Opening line in tPartyLedger.
        /// </summary>
        private void OpeningModify()
        {
            // the party as SAVE and MODIFY write it; "" when there is none (as GeneralClass.FindCode)
            OleDbCommand cmdLdg = new OleDbCommand("Select LdgCode from mLedger where Party=?", GeneralClass.con);
            cmdLdg.Parameters.AddWithValue("@Party", cbParty.Text.Trim());
            string ldgcode2 = Convert.ToString(cmdLdg.ExecuteScalar());
            string OpDate = GeneralClass.FinYrSt.Year + "-" + GeneralClass.FinYrSt.Month + "-" + GeneralClass.FinYrSt.Day;
            string TrnType = "Opening";
            float Num = 1;
            string chkSQL;
            Boolean chkData;
            // The existence test matches both the ledger code and the company.
            chkSQL = "Select LdgCode from mOpLedger where LdgCode='" + ldgcode2 + "' and CompId='" + GeneralClass.CompID + "'  ";
            chkData = GeneralClass.DataCheck(chkSQL);
            // No opening row yet, so a new OPL code is made and both rows are inserted.
            if (chkData != true)
            {
                // Same numbering as OpeningSave: the highest five-digit suffix plus one, or 10001
                // when the table is empty.
                SQL = "Select right(max(OplCode),5) from mOpLedger";
                OleDbCommand comm = new OleDbCommand(SQL, GeneralClass.con);
                comm.CommandType = CommandType.Text;
                OleDbDataReader dr;
                dr = comm.ExecuteReader();
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        if (dr.IsDBNull(0))
                            Num = 10001;
                        else
                        {
                            Num = Convert.ToSingle(dr.GetValue(0).ToString());
                            Num++;
                        }
                    }
                }
                string RefCode = "OPL" + Num.ToString();
                // Positional values in the same order as OpeningSave's insert.
                SQL = "Insert into mOpLedger values ('" + GeneralClass.CompID + "','" + RefCode + "','" + ldgcode2 + "'," + txtOpenAmt.Text + ", '" + cbBalAmtType.Text + "','" + OpDate + "','" + GeneralClass.FnYrCode + "')";
                InsUpDeleCall(SQL);
                // As in OpeningSave, only Dr or Cr adds the tPartyLedger line.
                if (cbBalAmtType.Text == "Dr")
                {
                    SQL = "Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + TrnType + "','" + ldgcode2 + "','" + RefCode + "','" + 0 + "', '" + RefCode + "','" + OpDate + "', " + 0 + "," + 0 + "," + 0 + ", " + txtOpenAmt.Text + ",'" + GeneralClass.FnYrCode + "')";
                    InsUpDeleCall(SQL);
                }
                else if (cbBalAmtType.Text == "Cr")
                {
                    SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + TrnType + "','" + ldgcode2 + "','" + RefCode + "','" + 0 + "', '" + RefCode + "','" + OpDate + "'," + 0 + "," + 0 + ", " + txtOpenAmt.Text + "," + 0 + ",'" + GeneralClass.FnYrCode + "')";
                    InsUpDeleCall(SQL);
                }
            }
            else
            {
                // An opening row exists, so its amount, balance type and date are overwritten
                // rather than a second row being added; the date is reset to the start of the
                // current financial year.
                SQL = " Update mOpLedger Set Opening=" + txtOpenAmt.Text + ", BalType='" + cbBalAmtType.Text + "', OpenDate='" + OpDate + "'  Where LdgCode='" + ldgcode2 + "' ";
                InsUpDeleCall(SQL);
                // Any balance type other than Dr or Cr updates mOpLedger but leaves tPartyLedger
                // as it was.
                if (cbBalAmtType.Text == "Dr")
                {
                    // Dr puts the amount in PlDebit and zeroes PlCredit, so a balance switched
                    // from Cr to Dr leaves no stale credit.
                    SQL = " Update tPartyLedger Set PlDebit =" + txtOpenAmt.Text + ", PlCredit=" + 0 + " , PLTranDate='" + OpDate + "'  Where PlTranType= '" + TrnType + "' and PlLdgCode= '" + ldgcode2 + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);
                }
                else if (cbBalAmtType.Text == "Cr")
                {
                    // Cr mirrors the Dr case: the amount goes to PlCredit and PlDebit is set to 0.
                    SQL = " Update tPartyLedger Set PlCredit =" + txtOpenAmt.Text + ", PlDebit=" + 0 + " , PLTranDate='" + OpDate + "'  Where PlTranType= '" + TrnType + "' and PlLdgCode= '" + ldgcode2 + "' and CompId='" + GeneralClass.CompID + "' ";
                    InsUpDeleCall(SQL);
                }
            }
        }

        /// <summary>
        /// Updates the loaded ledger; it only proceeds when StatusCheck is true, the opposite of
        /// SAVE.
        /// </summary>
        public void MODIFY()
        {
            DialogResult res;
            DataRow foundRow = null;
            try
            {
                if (StatusCheck == true)
                {
                    res = MessageBox.Show("Are you sure to MODIFY LEDGER ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == DialogResult.Yes)
                    {
                        // Same case-insensitive, trimmed ADMIN test as SAVE.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Unlike SAVE there is no inner try here, so a missing or duplicated
                            // rights row shows the exception message that Single raises itself.
                            foundRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            // A rights row whose OpModify is false stops the update before any
                            // write.
                            if (Convert.ToBoolean(foundRow["OpModify"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        // As in SAVE, an exception here prevents every write below.
                        ValidationCheck();

                        // Unchecked pickers again store 1900-01-01, so clearing a date on the form
                        // overwrites the saved date with that sentinel.
                        string tinDt = "1900-01-01";
                        string CstDt = "1900-01-01";
                        string DlExDt = "1900-01-01";
                        string DlExDt2 = "1900-01-01";

                        string InsuranceValidUpto = "1900-01-01";
                        string driverLicenseValidUpto = "1900-01-01";
                        string vehPerValidUpto = "1900-01-01";
                        string DOB = "1900-01-01";
                        string DOM = "1900-01-01";
                        string VehPerValidFrom = "1900-01-01";
                        string vehFitnessValidUpto = "1900-01-01";

                        if (dtpTinDate.Checked) tinDt = dtpTinDate.Value.ToString("yyyy-MM-dd");
                        if (dtpCstDate.Checked) CstDt = dtpCstDate.Value.ToString("yyyy-MM-dd");
                        if (dtpDLexpiry.Checked) DlExDt = dtpDLexpiry.Value.ToString("yyyy-MM-dd");
                        if (dtpDLexpiry2.Checked) DlExDt2 = dtpDLexpiry2.Value.ToString("yyyy-MM-dd");

                        if (dtpInsuValidUpto.Checked) InsuranceValidUpto = dtpInsuValidUpto.Value.ToString("yyyy-MM-dd");
                        if (dtpDrivLivValidUpto.Checked) driverLicenseValidUpto = dtpDrivLivValidUpto.Value.ToString("yyyy-MM-dd");
                        if (dtpVehPerValidUptoDate.Checked) vehPerValidUpto = dtpVehPerValidUptoDate.Value.ToString("yyyy-MM-dd");
                        if (dtpDOB.Checked) DOB = dtpDOB.Value.ToString("yyyy-MM-dd");
                        if (dtpDOM.Checked) DOM = dtpDOM.Value.ToString("yyyy-MM-dd");
                        if (dtpVehPerValidFromDate.Checked) VehPerValidFrom = dtpVehPerValidFromDate.Value.ToString("yyyy-MM-dd");
                        if (dtpFitnessValidUpto.Checked) vehFitnessValidUpto = dtpFitnessValidUpto.Value.ToString("yyyy-MM-dd");

                        int cdMonday;
                        int cdTuesday;
                        int cdWednesday;
                        int cdThursday;
                        int cdFriday;
                        int cdSaturday;
                        int cdSunday;
                        if (chbMonday.Checked == true) cdMonday = 1; else cdMonday = 0;
                        if (chbTuesday.Checked == true) cdTuesday = 1; else cdTuesday = 0;
                        if (chbWednesday.Checked == true) cdWednesday = 1; else cdWednesday = 0;
                        if (chbThursday.Checked == true) cdThursday = 1; else cdThursday = 0;
                        if (chbFriday.Checked == true) cdFriday = 1; else cdFriday = 0;
                        if (chbSaturday.Checked == true) cdSaturday = 1; else cdSaturday = 0;
                        if (chbSunday.Checked == true) cdSunday = 1; else cdSunday = 0;


                        // The SET list names each column, so its order differs from the insert's;
                        // the final placeholder is the LdgCode key in the WHERE clause.
                        SQL = " Update mLedger set Party=?, PrintAs=?, AcgCode=?,  Address=?, CntCode=?, SttCode=?, Pin=?, DstCode=?, PlcCode=? , Phone=?, Fax=?, Email=?, Web=?, ConPerson=?, Mobile=?, Designation=?, ConEMail=?, ConPerson2=?, Mobile2=?, Tin=?, Cst=?,  Pan=?, ServiceTax=?, DLNo=?, CrLimit=?, CrDays=?, FollowUp=?, BalanceType=?, SaleRate=?, TptCode=?, Category=?, BnkCode=?, Branch=?, BankAdd=?,  IFSCCode=?, BankAcNo=? , DelName=?, DelAdd=? ,  DelAdd2=? , DelPhoneNo=?, MR=?, Route=?, Area=?,TptType=?, CrDaysForInt=?,InterestPer=?, Address2=?, Address3=?, TinHeading=?, CstHeading=?, DLNo2=?,  TinDate=?,  CstDate=?, DlExpiry=?, Dl2expiry=?,  InsuValidUpto=?, EngineNo=?, ChasisNo=?, PanNo=?,InsuranceNo=?, InsuranceCo=?, BillDiscPer=?, CreditBills=?, PPDBillPer=?, PPDQtrPer=?, QTDBillPer=?, QTDQtrPer=?, CODBillDay=?, CODQtrPer=?, cdMonday=?, cdTuesday=?, cdWednesday=?, cdThursday=?, cdFriday=?, cdSaturday=?, cdSunday=?, CalcType=?, VehType=?, VehSize=?, UnionName=?, UnionAddress=?, UnionAddress2=?, UnionChairmanName=?, UnionChairmanMobile=?, UnionExecutiveName=?, UnionExecutiveMobile=?, UnionOfficePhoneNo=?, UnionRegdNo=?, BehtiWebsiteLink=?, BehtiId=?, BehtiPass=?,  DriverLicenseNo=?, VehMake=?, VehPermitNo=?,  VehPerIssuedFrom=?, DriverLicenseValidUpto=?, VehPerValidUpto=?,  LedgView=?, StIssueRate=?, ShortNameCode=?, GSTNo=?,  ExciseRegNo=?, LdgDateOfBirth=?, LdgDateOfMarriage=?,  DelvGstNo=?, DelvState=?, LdgGstType=?, LdgAadharNo=?,  VehPerValidFrom=?, VehPerValidInStates=?, VehModel=?,  LdgStatus=?, TdsType=?, VehFitnessCertNo=?,  VehFitnessValidUpto=?  Where LdgCode=? ";
                        // Arguments follow the SET list order, not the insert's order (MR, Route
                        // and Area come earlier here), and txtCode.Text comes last to fill the
                        // WHERE placeholder.
                        InsUpDeleCall(SQL, cbParty.Text.Trim(), txtPrintAs.Text.Trim(), CodeACG, txtAddress.Text, CntCode, SttCode, cbPin.Text, DstCode, PlcCode, txtPhone.Text, txtFax.Text, txtEmail.Text, txtWeb.Text, txtConPerson.Text, txtMobile.Text, txtDesig.Text, txtConEmail.Text, txtConPerson2.Text, txtMobile2.Text, txtTin.Text, txtCst.Text, txtPan.Text, txtSerTaxNo.Text, txtDLNo.Text, txtCrLimit.Text, txtCrDays.Text, cbFollowUp.Text, cbBalanceType.Text, cbSalesRate.Text, CodeTpt, cbCategory.Text, CodeBnk, txtBranch.Text, txtBankAdd.Text, txtIFSCECode.Text, txtAcNo.Text, txtDName.Text, txtDAdd.Text, txtDAdd2.Text, txtDPhone.Text, MRcode, RouteCode, AreaCode, cbTptType.Text, txtCrDaysForInt.Text, txtIntPer.Text, txtAddress2.Text, txtAddress3.Text, txtTinHeading.Text, txtCstHeading.Text, txtDLNo2.Text, tinDt, CstDt, DlExDt, DlExDt2, InsuranceValidUpto, txtEngineNo.Text, txtChasisNo.Text, txtPanNo.Text, txtInsuranceNo.Text, txtInsuranceCompany.Text, txtBillDiscPer.Text, txtCreditBills.Text, txtPPDBillPer.Text, txtPPDQtrPer.Text, txtQtdBillPer.Text, txtQTDQtrPer.Text, txtCODBillDays.Text, txtCODQtrPer.Text, cdMonday, cdTuesday, cdWednesday, cdThursday, cdFriday, cdSaturday, cdSunday, cbCalculationType.Text, txtVehType.Text, txtSize.Text, txtUnionName.Text, txtUnionAddress.Text, txtUnionAddress2.Text, txtChairPersonName.Text, txtChairPersonMobile.Text, txtExecutiveName.Text, txtExecutiveMobile.Text, txtUnionOffPhone.Text, txtUnionRegNo.Text, txtBehtiWebsiteLink.Text, txtBehtiId.Text, txtBehtiPassword.Text, txtDriverLicenseNo.Text, txtVehMake.Text, txtVehPermitNo.Text, txtVehPermitIssuedFrom.Text, driverLicenseValidUpto, vehPerValidUpto, cbView.Text, cbStockIssueRate.Text, txtShortName.Text, txtGSTNo.Text, txtExciseRegNo.Text, DOB, DOM, txtDelvGstNo.Text, txtDelvState.Text, cbTypeGST.Text, txtAadharNo.Text, VehPerValidFrom, txtVehPerValidInStates.Text, txtVehModel.Text, cbStatus.Text, cbTdsType.Text, txtFitnessCertificateNo.Text, vehFitnessValidUpto, txtCode.Text);
                        // SaveLedger2 finds the existing mLedger2 row, if any, and updates it;
                        // otherwise it inserts one.
                        SaveLedger2();
                        // The earliest StartDate in mFinYear for this company is fetched as text
                        // and converted, so a value that cannot be parsed raises an exception,
                        // which the catch below reports.
                        DateTime dt = Convert.ToDateTime(GeneralClass.FindCode("Select MIN(StartDate) from mFinYear Where CompId='" + GeneralClass.CompID + "' ", "mFinYear"));
                        // Opening balances are changed only when the current year's start equals
                        // the company's earliest year start; in any later year the mLedger and
                        // mLedger2 updates are saved and the opening rows are left alone.
                        if (GeneralClass.FinYrSt == dt)
                            OpeningModify();
                        MessageBox.Show("Ledger Master Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Reloads the form after the success message, as SAVE does.
                        RefreshForm();
                    }
                }
                else
                    MessageBox.Show("Running in SAVE Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

    }
}
