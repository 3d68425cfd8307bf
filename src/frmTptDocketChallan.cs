/*
 * Loads the master lists behind a transport challan form, then validates and saves a new challan
 * inside one OleDb transaction. fillCombos fills the cash/bank, broker, station and TDS combos and
 * keeps each query result in a form field. SAVE later maps the chosen combo text back to codes
 * through those tables, so fillCombos must run first. SAVE then checks rights, resolves codes,
 * runs ValidCheck and calls SaveChallan. SaveChallan writes the challan header, its cash/bank link
 * and one detail row per grid row, marks each listed booking as challaned and posts the ledger
 * entries. The SQL text, the resolved codes and the OlTrSave transaction are all form fields
 * shared across these methods.
 */
using System;
using System.Data;
using System.Linq;


using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptDocketChallan : Form, ICommon
    {

        #region -------------- Methods --------------

      
        #region Fill Combos
        /// <summary>
        /// Each block runs one query, shows column 1 (the name) in its combo and keeps the whole
        /// DataTable in a field, so the code can later be found by that name. An empty result only
        /// shows a warning and leaves the combo empty.
        /// </summary>
        void fillCombos()
        {
            // One counter is reset before each list is walked.
            int a = 0;

            #region Cash /Bank Ledger

            // The setting is compared as text, so only the exact string "False" drops the company
            // filter. Any other value, such as "True", limits rows to the current CompId.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select LdgCode, Party, GroupName from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') Order by Party ";
            else
                SQL = " Select LdgCode, Party, GroupName from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') and CompId='" + GeneralClass.CompID + "' Order by Party ";

            // The empty table made here is replaced at once by the query result on the next line.
            dtCashBank = new System.Data.DataTable();
            dtCashBank = GeneralClass.SelectionQuery(SQL);
            cbCashBank.Items.Clear();
            a = 0;
            if (dtCashBank.Rows.Count > 0)
            {
                while (a < dtCashBank.Rows.Count)
                {
                    // SAVE matches this text back to a code with First(), so if two parties share
                    // a name, the code of the first row in party order is used.
                    cbCashBank.Items.Add(dtCashBank.Rows[a][1].ToString());
                    a = a + 1;
                }
            }
            else
                MessageBox.Show("No Cash/Bank Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            #endregion

            #region Brokers

            // Other company types fill the broker combo from mDoctors. The columns are aliased to
            // LdgCode and Party so that the broker lookup in SAVE, which reads those column names,
            // works for both sources.
            if (GeneralClass.CompSubType == "Logistics")
            {
                // With this setting on, vehicle and self-vehicle ledgers are offered alongside
                // brokers.
                if (GeneralClass.TptVehicleNoInBrokerListForDirectBookingReqrd)
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select LdgCode, Party from mLedger Where TptType IN ('Broker','Vehicle','Self Vehicle') Order by Party ";
                    else
                        SQL = " Select LdgCode, Party from mLedger Where TptType IN ('Broker','Vehicle','Self Vehicle') and CompId='" + GeneralClass.CompID + "' Order by Party ";
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select LdgCode, Party from mLedger Where TptType IN ('Broker') Order by Party ";
                    else
                        SQL = " Select LdgCode, Party from mLedger Where TptType IN ('Broker') and CompId='" + GeneralClass.CompID + "' Order by Party ";
                }
            }
            else
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select DoctCode as LdgCode, Doctor as Party from mDoctors Order By Doctor ";
                else
                    SQL = " Select DoctCode as LdgCode, Doctor as Party from mDoctors Where CompId='" + GeneralClass.CompID + "' Order By Doctor ";
            }

            dtBrokers = new System.Data.DataTable();
            dtBrokers = GeneralClass.SelectionQuery(SQL);
            cbBroker.Items.Clear();
            a = 0;
            if (dtBrokers.Rows.Count > 0)
            {
                while (a < dtBrokers.Rows.Count)
                {
                    cbBroker.Items.Add(dtBrokers.Rows[a][1].ToString());
                    a = a + 1;
                }
            }
            else
                MessageBox.Show("No Brokers Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            #endregion

            #region Stations Challan

            // Stations are not filtered by company. The same list feeds both the From and To
            // combos, and SAVE resolves both through District to DstCode.
            SQL = " Select DstCode, District from mDistrict Order By District ";

            dtStationsChallan = new System.Data.DataTable();
            dtStationsChallan = GeneralClass.SelectionQuery(SQL);
            cbFromStnChallan.Items.Clear();
            cbToStnChallan.Items.Clear();
            a = 0;
            if (dtStationsChallan.Rows.Count > 0)
            {
                while (a < dtStationsChallan.Rows.Count)
                {
                    cbFromStnChallan.Items.Add(dtStationsChallan.Rows[a][1].ToString());
                    cbToStnChallan.Items.Add(dtStationsChallan.Rows[a][1].ToString());
                    a = a + 1;
                }
            }
            else
                MessageBox.Show("No Stations Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
            #endregion

            #region TDS Tax
            
            // The combo shows TaxName. The rate and amount columns stay only in dtTdsTax.
            SQL = " Select TaxCode, TaxName, TaxPer, Amount, Tax from mTax Where TaxType='TDS' ";

            dtTdsTax = new System.Data.DataTable();
            dtTdsTax = GeneralClass.SelectionQuery(SQL);
            cbTDS.Items.Clear();
            a = 0;
            if (dtTdsTax.Rows.Count > 0)
            {
                while (a < dtTdsTax.Rows.Count)
                {
                    cbTDS.Items.Add(dtTdsTax.Rows[a][1].ToString());
                    a = a + 1;
                }
            }
            else
                MessageBox.Show("No TDS Tax Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            
            #endregion
        }
        #endregion

        #region ValidCheck
        /// <summary>
        /// Each rule throws an Exception carrying a user message, so only the first failing rule is
        /// reported, and SAVE's catch displays it. Reaching the end sets ChallanMode, which the
        /// header insert stores.
        /// </summary>
        void ValidCheck()
        {
            // Party Should Not Be Blank
            if (!TptChallanInBranchTransferModeLocal)
            {
                // Pcode has already been looked up by party name in SAVE just before this runs, so
                // an unmatched name leaves it empty here.
                if (txtParty.Text.Trim() == "" || Pcode == "")
                    throw new Exception("Party Not Selected");
            }
            else
            {
                // In branch transfer mode the party text box is not checked and a branch is
                // required instead.
                if (cbBranch.Text.Trim() == "")
                    throw new Exception("Branch Not Selected");
                // This overwrites the ledger code SAVE found with the selected branch's CompId.
                // First() throws if no row in dtBranch has that exact Name, and the save stops
                // with that message.
                Pcode = dtBranch.AsEnumerable().Where(r => r["Name"].ToString() == cbBranch.Text).Select(d => d["CompId"].ToString()).First();
            }

            // Vehicle Should Not Be Blank

            if (txtVehicleNo.Text.Trim() == "" || Vcode == "")
                throw new Exception("Vehicle Not Selected");
             
            // Broker Should Not be blank

            if (cbBroker.Text.Trim() == "" || BrokCode == "")
                throw new Exception("Broker Not Selected");

            // From Station
            if (cbFromStnChallan.Text.Trim() == "" || FromStnChCode == "")
                throw new Exception("From Station Not Selected");

            // To Station
            if (cbToStnChallan.Text.Trim() == "" || ToStnChCode == "")
                throw new Exception("To Station Not Selected");

            // Check GR/LR Nos Selected
            if (dgv1.Rows.Count == 1)
                throw new Exception("No GR/LR Selected");

            // Challan No Should Not Be Duplicate
            if (!StatusCheck)
            {
                // The duplicate check is scoped to the company only, not the financial year.
                // Quotes in the number are doubled so the text stays a valid SQL literal.
                string chkSql = " Select tSchChallanNo from tptDocChallan Where tSchChallanNo='" + txtChallanNo.Text.Trim().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  ";
                bool exists = GeneralClass.DataCheck(chkSql);
                if (exists)
                    throw new Exception("This Challan No. is Already Entered");
            }

            // Should Not Be Cancelled
            if (CancelMode)
                throw new Exception("This Booking is Cancelled Can't Update");

            // Challan Date Should Be In Financial Year
            if (dtpChallanDate.Value < GeneralClass.FinYrSt || dtpChallanDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Challan Date is Out of Financial Year ! Can't Save !!");

            // The mode is derived from the same flag that chose the party or branch rule above.
            if (TptChallanInBranchTransferModeLocal)
                ChallanMode = "BRANCH";
            else
                ChallanMode = "DIRECT";
        }
        #endregion


        #region Save

        /// <summary>
        /// Entry point for saving. It asks for confirmation, checks the user's save right, resolves
        /// every code from the combos, asks for a fuel ledger when needed, then validates and
        /// writes. Any exception thrown on the way, including from ValidCheck, ends up in the
        /// single catch below as an error box.
        /// </summary>
        public void SAVE()
        {
            // Holds the answer to the confirmation prompt.
            DialogResult dRes;

            // A "No" answer at the prompt skips everything without a message.
            try
            {


                #region  If In Saving Mode

                // StatusCheck false means a new challan. When it is true, nothing is written and
                // the user sees the "Running in Modify Mode" message.
                if (!StatusCheck)
                {
                    // Ask For Confirmation

                    dRes = MessageBox.Show("Are you sure to Save Challan ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // Only a "Yes" answer proceeds to the checks and the save.
                    if (dRes == DialogResult.Yes)
                    {
                        #region Authentication Check

                        // The user name is trimmed and upper-cased, so " admin " also skips the
                        // rights check.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Holds the rights row for this form and the current user.
                            DataRow UserAuth;
                            // Single() needs exactly one rights row whose FormName equals this
                            // form's Name. Zero or several rows throw, and the save is refused
                            // with that message.
                            UserAuth = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            // OpSave must convert to true for the save to go on.
                            if (!Convert.ToBoolean(UserAuth["OpSave"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        #endregion

                        // Party code comes from mLedger by exact party name. In branch mode
                        // ValidCheck replaces it.
                        Pcode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ", "mLedger");
                        // Unlike the lookups below, this one is not guarded. Cash/bank text that
                        // matches no Party row makes First() throw, and the save stops.
                        CashBankCode = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["LdgCode"].ToString()).First();
                        try
                        {
                            // A failed lookup clears the code, so ValidCheck then rejects it as
                            // empty.
                            BrokCode = dtBrokers.AsEnumerable().Where(r => r["Party"].ToString() == cbBroker.Text).Select(d => d["LdgCode"].ToString()).First();
                        }
                        catch (Exception) { BrokCode = ""; }
                        // A From station name that matches no District leaves the code empty, and
                        // ValidCheck rejects it.
                        try
                        {
                            // Both stations resolve through the same table that fillCombos loaded.
                            FromStnChCode = dtStationsChallan.AsEnumerable().Where(r => r["District"].ToString() == cbFromStnChallan.Text).Select(d => d["DstCode"].ToString()).First();
                        }
                        catch (Exception) { FromStnChCode = ""; }
                        // The To station is looked up the same way, with the same empty fallback.
                        try
                        {
                            // An empty To code is rejected by ValidCheck.
                            ToStnChCode = dtStationsChallan.AsEnumerable().Where(r => r["District"].ToString() == cbToStnChallan.Text).Select(d => d["DstCode"].ToString()).First();
                        }
                        catch (Exception) { ToStnChCode = ""; }
                                                
                        // Stored as 1 or 0 on every detail row. The same checkbox also stops the
                        // vehicle ledger postings in SaveChallan.
                        FromPurc = 0;
                        if (chbFromPurcchaseNotEffectInLedger.Checked)
                            FromPurc = 1;

                        // The configured fuel ledger is the default. It is replaced only when the
                        // branch below runs.
                        FuelPurFromLdgCode = GeneralClass.TptFeulLedgerCodeForChallan;

                        // Example: fuel of 500 with separate fuel ledgers enabled opens the
                        // selection dialog, and its chosen code is read back from ClassForLocVar.
                        // Text in the fuel box that is not a number throws here, before
                        // validation.
                        if (Convert.ToDecimal(txtFeul.Text) > 0 && GeneralClass.TptFuelExpenseLedgerSeprately)
                        {
                            // The fuel amount and call type are passed to the dialog through
                            // ClassForLocVar.
                            ClassForLocVar.FuelAmountTpt = Convert.ToDecimal(txtFeul.Text);
                            ClassForLocVar.MessageBoxCallType = "Tpt Challan Fuel Ledger";
                            // The dialog writes the chosen fuel ledger back to ClassForLocVar.
                            DialogResult dRes1 = frmMessageBox.DisplayForm("PLEASE SELECT FUEL LEDGER !!! ");
                            // The code chosen in the dialog replaces the default fuel ledger.
                            FuelPurFromLdgCode = ClassForLocVar.FuelLedgerCodeTpt;
                        }
                        // Validation runs after the lookups because it tests the codes they
                        // produced, not just the combo text.
                        ValidCheck();
                        // Writes everything in one transaction once validation has passed.
                        SaveChallan();
                    }
                }
                #endregion

                #region If In Modify Mode
                else
                {
                    // Saving an already loaded challan is not done by this path.
                    throw new Exception("Running in Modify Mode");
                }
                #endregion


               
            }
            catch (Exception ex)
            {
                // Every failure above, from rights to validation, reaches the user through this
                // one box.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region SaveChallan
        /// <summary>
        /// Starts a transaction for a new challan and runs every statement on one command bound to
        /// it. It commits at the end, or rolls back and shows the message on any exception. Errors
        /// are handled here and not rethrown, so SAVE does not learn of a failed write.
        /// </summary>
        private void SaveChallan()
        {
            if (!StatusCheck)
            {
                // The field is cleared before a fresh transaction is begun on the shared
                // connection.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
            }
            try
            {           
            // One command is reused for every statement, so each statement first resets its text
            // and parameters.
            OleDbCommand cmd1 = new System.Data.OleDb.OleDbCommand();
            cmd1.Connection = GeneralClass.con;
            cmd1.Transaction = OlTrSave;


            // The header takes the entry type of the first grid row, while each detail row stores
            // its own.
            string DcEntryType = dgv1.Rows[0].Cells["DcEntryType"].Value.ToString();
         
            // OleDb binds ? placeholders by position and ignores parameter names. The 45 added
            // parameters must therefore follow the table's column order exactly, with the literals
            // 0, 'Partial', 'Freight' and '' filling their own fixed columns between them.
            SQL = " Insert into tptDocChallan Values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                   "?, ?, ?, ?, ?, ?, ?, ?, ?, ?, " +
                   "?, ?, ?, ?, 0, ?, ?, ?, ?, ?, " +
                   "?, 'Partial', ?, ?, ?, ?, ?, ?, ?, ?, " +
                   "?, ?, ?, ?, ?, 'Freight', ?, ?, '') ";

            cmd1.CommandText = SQL;
            cmd1.Parameters.Clear();
            cmd1.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
            cmd1.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
            cmd1.Parameters.AddWithValue("@Sno", Convert.ToDecimal(txtSno.Text));
            cmd1.Parameters.AddWithValue("@ChallanNo", txtChallanNo.Text);
            // Dates are passed as yyyy-MM-dd text, not as DateTime values.
            cmd1.Parameters.AddWithValue("@ChallanDate", dtpChallanDate.Value.ToString("yyyy-MM-dd"));
            cmd1.Parameters.AddWithValue("@Pcode", Pcode);
            cmd1.Parameters.AddWithValue("@Vcode", Vcode);
            cmd1.Parameters.AddWithValue("@GrandTotal", Convert.ToDecimal(txtGrandTotal.Text));
            cmd1.Parameters.AddWithValue("@Remarks", txtRemarks.Text);
            cmd1.Parameters.AddWithValue("@RoadPermitNo", txtRoadPermitNo.Text);
            cmd1.Parameters.AddWithValue("@TotalCase", Convert.ToDecimal(txtTotalCase.Text));
            cmd1.Parameters.AddWithValue("@TotalWeight", Convert.ToDecimal(txtTotalWeight.Text));
            cmd1.Parameters.AddWithValue("@FreightVeh", Convert.ToDecimal(txtFreightVeh.Text));
            cmd1.Parameters.AddWithValue("@AdvancePaid", Convert.ToDecimal(txtAdvancePaid.Text));
            cmd1.Parameters.AddWithValue("@ChequeNo", txtChequeNo.Text);
            cmd1.Parameters.AddWithValue("@ChequeDate", dtpCheque.Value.ToString("yyyy-MM-dd"));
            cmd1.Parameters.AddWithValue("@BrokCode", BrokCode);
            cmd1.Parameters.AddWithValue("@ToPay", Convert.ToDecimal(txtToPay.Text));
            cmd1.Parameters.AddWithValue("@Paid", Convert.ToDecimal(txtPaid.Text));
            cmd1.Parameters.AddWithValue("@ToBB", Convert.ToDecimal(txtToBB.Text));
            cmd1.Parameters.AddWithValue("@Vasuli", Convert.ToDecimal(txtVasuli.Text));
            cmd1.Parameters.AddWithValue("@FromStnChCode", FromStnChCode);
            cmd1.Parameters.AddWithValue("@ToStnChCode", ToStnChCode);
            cmd1.Parameters.AddWithValue("@VehBalanceMode", cbVehBalanceMode.Text);
            cmd1.Parameters.AddWithValue("@LoadingSlipNo", txtLoadingSlipNo.Text);
            cmd1.Parameters.AddWithValue("@ChallanType", txtChallanType.Text);
            cmd1.Parameters.AddWithValue("@ExpectDelv", dtpExpectDelv.Value.ToString("yyyy-MM-dd"));
            cmd1.Parameters.AddWithValue("@LateDays", Convert.ToDecimal(txtLateDays.Text));
            cmd1.Parameters.AddWithValue("@Fine", Convert.ToDecimal(txtFine.Text));
            cmd1.Parameters.AddWithValue("@AdvInCashOnly", Convert.ToDecimal(txtAdvInCashOnly.Text));
            cmd1.Parameters.AddWithValue("@VasuliRecdType", cbVasuliRecdType.Text);
            cmd1.Parameters.AddWithValue("@DcEntryType", DcEntryType);
            cmd1.Parameters.AddWithValue("@BaseOnVeh", cbBaseOnVeh.Text);
            cmd1.Parameters.AddWithValue("@WeightVeh", Convert.ToDecimal(txtWeightVeh.Text));
            cmd1.Parameters.AddWithValue("@RateVeh", Convert.ToDecimal(txtRateVeh.Text));
            cmd1.Parameters.AddWithValue("@Feul", Convert.ToDecimal(txtFeul.Text));
            cmd1.Parameters.AddWithValue("@Deduction", Convert.ToDecimal(txtDeduction.Text));
            cmd1.Parameters.AddWithValue("@TdsTaxCode", TdsTaxCode);
            cmd1.Parameters.AddWithValue("@TDS", Convert.ToDecimal(txtTDS.Text));
            cmd1.Parameters.AddWithValue("@DoorDelvTotal", Convert.ToDecimal(txtDoorDelvTotal.Text));
            cmd1.Parameters.AddWithValue("@OtherChargesTotal", Convert.ToDecimal(txtOtherChargesTotal.Text));
            cmd1.Parameters.AddWithValue("@CommPer", Convert.ToDecimal(txtCommPer.Text));
            cmd1.Parameters.AddWithValue("@CommAmt", Convert.ToDecimal(txtCommAmt.Text));
            cmd1.Parameters.AddWithValue("@AmtEffect", cbAmtEffect.Text);
            cmd1.Parameters.AddWithValue("@ChallanMode", ChallanMode);
            cmd1.ExecuteNonQuery();
            // Any earlier cash/bank link for the same challan, company and year is removed before
            // the new one is written.
            cmd1.CommandText = " Delete from tptDocChallanCashBank Where tSchChallanNo=? and CompId=? and FnYrCode=? ";
            AddParameters(cmd1, txtChallanNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd1.ExecuteNonQuery();
            cmd1.CommandText = " Insert into tptDocChallanCashBank (CompId, FnYrCode, tSchChallanNo, tSchCashBank) values (?, ?, ?, ?) ";
            AddParameters(cmd1, GeneralClass.CompID, GeneralClass.FnYrCode, txtChallanNo.Text, CashBankCode);
            cmd1.ExecuteNonQuery();

            // Table: tptDocChallanDetails

            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                // The loop stops one row short because the grid's last row is its blank entry row,
                // which is also why ValidCheck treats a count of 1 as an empty grid. Cells 2, 11
                // and 14 hold the LR number, amount and item.
                SQL = " Insert Into tptDocChallanDetails Values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, '' , ?, ?) ";

                cmd1.CommandText = SQL;
                cmd1.Parameters.Clear();
                cmd1.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd1.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd1.Parameters.AddWithValue("@ChallanNo", txtChallanNo.Text);
                cmd1.Parameters.AddWithValue("@LrNo", dgv1.Rows[i].Cells[2].Value.ToString());
                cmd1.Parameters.AddWithValue("@Amount", Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value));
                cmd1.Parameters.AddWithValue("@Item", dgv1.Rows[i].Cells[14].Value.ToString());
                cmd1.Parameters.AddWithValue("@DcEntryType", dgv1.Rows[i].Cells["DcEntryType"].Value.ToString());
                cmd1.Parameters.AddWithValue("@DcBookingNo", dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString());
                cmd1.Parameters.AddWithValue("@FromPurc", FromPurc);
                cmd1.Parameters.AddWithValue("@DoorDelvCharges", Convert.ToDecimal(dgv1.Rows[i].Cells["DcDoorDelvCharges"].Value));
                cmd1.Parameters.AddWithValue("@OtherCharges", Convert.ToDecimal(dgv1.Rows[i].Cells["DcOtherCharges"].Value));
                cmd1.ExecuteNonQuery();


                // General entries mark the booking docket (Logistics) or booking register as
                // challaned. Any other entry type marks the self-vehicle booking by GR number and
                // booking number.
                if (dgv1.Rows[i].Cells["DcEntryType"].Value.ToString().Trim().Equals("General"))
                {
                    // The parameter order follows the chosen UPDATE. Only the Logistics statement
                    // has a leading challan-number placeholder, so that value is added first and
                    // only in that branch.
                    cmd1.Parameters.Clear();
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        SQL = " Update tptBookingDocket Set DocChallan=1, DocChallanNo=? Where DocLrNo=? and  CompId=? and FnYrCode=? ";
                        cmd1.Parameters.AddWithValue("@ChallanNo", txtChallanNo.Text);
                    }
                    else
                        SQL = " Update tptBookingRegister Set ChallanDone=1 Where LrNo=?  and CompId=? and FnYrCode=? ";

                    cmd1.Parameters.AddWithValue("@LrNo", dgv1.Rows[i].Cells[2].Value.ToString());
                    cmd1.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd1.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd1.CommandText = SQL;
                    cmd1.ExecuteNonQuery();
                }
                else
                {
                    SQL = " Update tptVehBookingSelf Set VehChallan=1 Where VehGrNo=? and  VehBookingNo=?  and CompId=? and FnYrCode=? ";
                    cmd1.CommandText = SQL;
                    cmd1.Parameters.Clear();
                    cmd1.Parameters.AddWithValue("@VehGrNo", dgv1.Rows[i].Cells[2].Value.ToString());
                    cmd1.Parameters.AddWithValue("@VehBookingNo", dgv1.Rows[i].Cells["DcBookingNo"].Value.ToString());
                    cmd1.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                    cmd1.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                    cmd1.ExecuteNonQuery();
                }
            }

            #region Party Ledger Entry

            // Freight (Purchase)

            if (GeneralClass.TptFreightLedgerPurchase != null && GeneralClass.TptFreightLedgerPurchase.Trim() != "")
            {


                // One party ledger row posts the vehicle freight against the configured freight
                // purchase ledger, with the challan number filling three reference columns. When
                // that setting is blank, the throw below rolls back everything written so far.
                AcTranType = "Freight (Purchase)";
                SQL = " Insert into tPartyLedger values (?,?,?, ?, ?,?,?,  " +
                       "0,0, " +
                       "0,?,?) ";
                cmd1.CommandText = SQL;
                cmd1.Parameters.Clear();
                cmd1.Parameters.AddWithValue("@CompId", GeneralClass.CompID);
                cmd1.Parameters.AddWithValue("@AcTranType", AcTranType);
                cmd1.Parameters.AddWithValue("@LdgCode", GeneralClass.TptFreightLedgerPurchase);
                cmd1.Parameters.AddWithValue("@ChallanNo1", txtChallanNo.Text.Trim());
                cmd1.Parameters.AddWithValue("@ChallanNo2", txtChallanNo.Text.Trim());
                cmd1.Parameters.AddWithValue("@ChallanNo3", txtChallanNo.Text.Trim());
                cmd1.Parameters.AddWithValue("@ChallanDate", dtpChallanDate.Value.ToString("yyyy-MM-dd"));
                cmd1.Parameters.AddWithValue("@FreightVeh", Convert.ToDecimal(txtFreightVeh.Text));
                cmd1.Parameters.AddWithValue("@FnYrCode", GeneralClass.FnYrCode);
                cmd1.ExecuteNonQuery();


            }
            else
                throw new Exception("Do Settings of Freight Ledger (Purchase) in Transport Setting");
           
            // Ticking the purchase checkbox skips vehicle ledgers. Otherwise they are posted at
            // once when the POD setting is the exact text "False", and only after a POD is
            // received in every other case.
            if (!chbFromPurcchaseNotEffectInLedger.Checked)
            {
                if (GeneralClass.VehLedgerEffectAfterPODReqrd == "False")
                    SaveVehLedgers();

                else if (PodReceived)
                    SaveVehLedgers();

            }


            // The party transfer entry needs both the setting and BOTH chosen in the amount-effect
            // combo.
            if (GeneralClass.TptAmtEffectOfBothInChallanIssue && cbAmtEffect.Text.Trim().Equals("BOTH"))
                SavePartyLedgerTransfer();
            #endregion

            // Only a transaction begun here is committed, and the form is then reset for the next
            // challan.
            if (!StatusCheck)
            {
                OlTrSave.Commit();
                MessageBox.Show("Challan Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            }
            catch (Exception ex)
            {
                // The message is shown first, then every statement sent since BeginTransaction is
                // undone.
                MessageBox.Show(ex.Message);
                OlTrSave.Rollback();
            
            }

        }
        #endregion
        #endregion


    }
}
