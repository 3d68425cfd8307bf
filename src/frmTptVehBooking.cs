/*
 * Records vehicle bookings in tptVehBookingSelf through a Windows form. RefreshForm clears the
 * inputs, works out the next booking number and loads the master lists into DataTables and combo
 * boxes. SAVE later uses those same tables to turn the names shown in the combos back into ledger
 * codes. It then runs ValidationCheck, and calls SaveData and SaveVehLedgers inside one OleDb
 * transaction that is committed or rolled back as a whole. ProcessCmdKey maps keyboard shortcuts
 * to the form's actions, and StatusCheck tells new entry apart from modify mode.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmTptVehBooking : Form, ICommon
    {
        /// <summary>
        /// Shared query text, overwritten by each method that builds SQL, so it only holds the most
        /// recent query.
        /// </summary>
        string SQL = string.Empty;
        string FromStnName = "";
        string FromStnCode = "";
        string ToStnName = "";
        string ToStnName2 = "";
        string ToStnCode = "";
        string ToStnCode2 = "";
        /// <summary>
        /// Codes resolved from the user's selections. ValidationCheck treats an empty FromStnCode,
        /// ToStnCode or CodeParty as "not selected", even when the matching textbox has text.
        /// </summary>
        string PName = "";
        string CodeParty = "";
        string UnitCode = "";
        string AcTranType = "";
        string CashBankCode = "";
        string CodeForCashOnly = "";
        string CatCode = "";
        /// <summary>
        /// Set by SAVE from the fuel and other-expense combos, and reset to "" when a combo is
        /// blank.
        /// </summary>
        string FuelLdgCodeForSeprate = "";
        string OtherExpLdgCodeForSeprate = "";
        string OwnerLdgCode = "";
        string DriverLdgCode = "";
        string Vname = "";
        string Vcode = "";
        /// <summary>
        /// False for a new booking. While it is true, SAVE refuses with "Running in Modify Mode"
        /// and ValidationCheck skips its duplicate checks.
        /// </summary>
        Boolean StatusCheck = false;
        Boolean AllLedgerSelect = false;
        /// <summary>
        /// Kept after loading so SAVE can match a combo's displayed Party or Category text to its
        /// code column. The combos are filled in the same row order as these tables.
        /// </summary>
        System.Data.DataTable dtCashBank = null;
        System.Data.DataTable dtCategorys = null;
        System.Data.DataTable dtUnits = null;
        System.Data.DataTable dtExpCreditrLedgers = null;
        /// <summary>
        /// Filled only when GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd is set; otherwise
        /// these stay null.
        /// </summary>
        System.Data.DataTable dtOwnerLedger = null;
        System.Data.DataTable dtDriverLedger = null;

        /// <summary>
        /// Started in SAVE just before SaveData and SaveVehLedgers run, and committed only after
        /// both return.
        /// </summary>
        OleDbTransaction OlTrSave = null;

        public frmTptVehBooking()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets fixed sizes for the lookup grids and panels. The form is widened to 994 only when
        /// the second To Station is required; otherwise it is 741 wide with a narrower ledger
        /// panel.
        /// </summary>
        private void frmTptVehBooking_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            dgvFromStation.Width = 350;
            dgvFromStation.Height = 200;
            dgvToStation.Width = 350;
            dgvToStation.Height = 200;
            dgvToStation2.Width = 340;
            dgvToStation2.Height = 200;
            pnlLedger.Width = 768;
            pnlLedger.Height = 330;
            pnlVehicle.Width = 797;
            pnlVehicle.Height = 245;
            dgvVehicle.Width = 785;
            dgvVehicle.Height = 190;
            dgvPartyDetails.Height = 237;

            if (GeneralClass.TptToStationReqrd)
            {
                lblToStation2.Visible = true;
                txtToStation2.Visible = true;
                dgvToStation2.Visible = true;
                this.Width = 994;
            }
            else
            {
                lblToStation2.Visible = false;
                txtToStation2.Visible = false;
                dgvToStation2.Visible = false;
                this.Width = 741;
                pnlLedger.Width = 610;
            }

            // The date pickers default to today, unless today is past the financial year end; then
            // they are set to FinyrEnd so the booking date stays within ValidationCheck's range.
            if (DateTime.Now < GeneralClass.FinyrEnd)
            {
                dtpBookingDate.Value = System.DateTime.Now;
                dtpDelevery.Value = System.DateTime.Now;
                dtpCheque.Value = System.DateTime.Now;
            }
            else
            {
                dtpCheque.Value = GeneralClass.FinyrEnd;
                dtpDelevery.Value = GeneralClass.FinyrEnd;
                dtpBookingDate.Value = GeneralClass.FinyrEnd;
            }

            cbVehicleEntryOn.Text = GeneralClass.TptSelfVehicleEntryOn;
            RefreshForm();

            // Runs after RefreshForm, so the reset does not wipe the values loaded for the booking
            // being opened.
            if (GeneralClass.isfromDoubleclick)
                fillBookedEntry(GeneralClass.BillChhNoForOpen);
        }

        /// <summary>
        /// Returns true for each handled shortcut so the key goes no further. Any other key falls
        /// through to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;

                case Keys.Control | Keys.S:
                    SAVE();
                    break;

                case Keys.Control | Keys.M:
                    MODIFY();
                    break;

                case Keys.Control | Keys.D:
                    DELETE();
                    break;

                case Keys.Control | Keys.X:
                    CLOSE();
                    break;

                case Keys.Control | Keys.L:
                    LIST();
                    break;

                case Keys.Control | Keys.H:
                    SHOW();
                    break;

                case Keys.Control | Keys.P:
                    PRINT();
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        /// <summary>
        /// Each setting here only hides or shows controls in one direction. For example, the fuel
        /// and other-expense ledger combos are made visible when the setting is on, and are
        /// otherwise left in their designer state.
        /// </summary>
        void SettingsOnLoading()
        {
            lblCommission.Text = GeneralClass.TptCommissionHeadingVehBook;
            lblClaim.Text = GeneralClass.TptClaimHeadingVehBook;
            if (GeneralClass.TptFuelExpenseLedgerSeprately)
            {
                cbFuelLedger.Visible = true;
                cbOtherExpLedger.Visible = true;
            }
            if (!GeneralClass.TptTripManagementReqrd)
            {
                lblTrip.Visible = false;
                cbTripType.Visible = false;
            }
            if (GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd)
                btnOwnerDriver.Visible = true;
        }

        /// <summary>
        /// Resets the form for a new booking and ends modify mode by clearing StatusCheck. The
        /// amount fields go back to "0" so later Convert.ToDecimal calls, such as the fuel check,
        /// get a number.
        /// </summary>
        public void RefreshForm()
        {
            SettingsOnLoading();
            cbTripType.SelectedIndex = 0;
            lblInvoiceGenerated.Visible = false;
            pnl_POD.Visible = false;
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDown;
            StatusCheck = false;
            AllLedgerSelect = false;
            if (GeneralClass.TptGrDetailsInBookingReqrd)
                btnAddImportDetaails.Visible = true;
            else
                btnAddImportDetaails.Visible = false;

            grpGRDetails.Visible = false;
            txtGRNo.Text = "";
            txtContainerNo.Text = "";
            txtSealNo.Text = "";

            txtFromStation.Text = null;
            dgvFromStation.Visible = false;
            txtToStation.Text = null;
            dgvToStation.Visible = false;
            txtParty.Text = null;
            pnlLedger.Visible = false;
            txtVehicleNo.Text = "";
            pnlVehicle.Visible = false;

            txtNoOfCase.Text = "0";
            txtWeightCharged.Text = "0";
            txtAdvInCashOnly.Text = "0";
            txtFreightVeh.Text = "0";
            txtAdvance.Text = "0";
            txtBalance.Text = "0";
            txtFuel.Text = "0";
            txtOtherExp.Text = "0";
            txtDifference.Text = "0";
            txtTollTax.Text = "0";
            txtVehicleRunningExp.Text = "0";
            txtClaim.Text = "0";
            txtDetention.Text = "0";
            txtCommission.Text = "0";
            txtLabour.Text = "0";
            txtRemarks.Text = "";
            txtRepairAndMainte.Text = "0";
            txtLabourExp.Text = "0";
            txtGuide.Text = "0";
            txtTotalIncome.Text = "0";
            txtTotalIncomeFin.Text = "0";
            txtTotalExpense.Text = "0";
            txtToStation2.Text = null;
            dgvToStation2.Visible = false;

            double MaximumNo = 1;

            // Takes the last 7 characters of the largest stored booking number and adds one. For
            // example, "VBK1000042" gives "1000042", which becomes 1000043 and then "VBK1000043".
            // An empty table returns NULL, which starts numbering at VBK1000001. The query has no
            // company or year filter, so numbering runs across the whole table.
            SQL = @"Select right(max(VehBookingNo),7) from dbo.tptVehBookingSelf";
            OleDbCommand cmd1 = new OleDbCommand(SQL, GeneralClass.con) { CommandType = CommandType.Text };
            OleDbDataReader dr1 = cmd1.ExecuteReader();
            if (dr1.HasRows)
            {
                while (dr1.Read())
                {
                    if (dr1.IsDBNull(0))
                        MaximumNo = 1000001;
                    else
                    {
                        MaximumNo = Convert.ToDouble(dr1.GetValue(0).ToString());
                        MaximumNo++;
                    }
                }
            }
            // The reader is closed before the master-list queries that follow run on the same
            // connection.
            dr1.Close();

            cbBookingNo.Text = "VBK" + MaximumNo.ToString();

            // The number is generated, not typed. ValidationCheck still rejects it if it already
            // exists for this company and year.
            cbBookingNo.Enabled = false;

            // The cash/bank list must be loaded before the default account is chosen below.
            fillCashBankLedgers();
            fillCombos();

            if (cbCategory.Items.Count > 0) cbCategory.SelectedIndex = 0;
            lblChequeNo.Visible = false;
            txtChequeNo.Visible = false;
            lblChequeDate.Visible = false;
            dtpCheque.Visible = false;

            // Picks the party whose LdgCode equals CashSaleLedgerCode. If there is none, First
            // throws and the empty catch leaves the cash/bank combo unchanged.
            try
            {
                cbCashBank.Text = (from r in dtCashBank.AsEnumerable()
                                   where r["LdgCode"].ToString() == GeneralClass.CashSaleLedgerCode
                                   select r["Party"].ToString()).First();
            }
            catch (Exception)
            { }

        }


        /// <summary>
        /// A JointMastersReqrd value of "False" lists cash and bank ledgers from every company, and
        /// any other value limits them to the current company. fillCombos instead filters only when
        /// the value is "True".
        /// </summary>
        private void fillCashBankLedgers()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select LdgCode, Party, GroupName from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') Order by Party ";
            else
                SQL = " Select LdgCode, Party, GroupName from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') and CompId='" + GeneralClass.CompID + "' Order by Party ";

            dtCashBank = new System.Data.DataTable();
            dtCashBank = GeneralClass.SelectionQuery(SQL);

            // The combo holds column 1 (Party) of each row, in query order, so SAVE can map it
            // back to LdgCode.
            cbCashBank.Items.Clear();
            int j = 0;
            if (dtCashBank.Rows.Count > 0)
            {
                while (j < dtCashBank.Rows.Count)
                {
                    cbCashBank.Items.Add(dtCashBank.Rows[j][1].ToString());
                    j++;
                }
            }
            else
                MessageBox.Show("No Cash/Bank Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

       
        /// <summary>
        /// Loads categories, units, expense creditors and, when enabled, owner and driver ledgers
        /// into both DataTables and combos. Categories are always filtered by company, while the
        /// other lists follow JointMastersReqrd.
        /// </summary>
        private void fillCombos()
        {
            int i = 0;

            SQL = " Select CatCode, Category from mCategory Where CompId='" + GeneralClass.CompID + "' Order by Category ";
            dtCategorys = new System.Data.DataTable();
            dtCategorys = GeneralClass.SelectionQuery(SQL);
            cbCategory.Items.Clear();
            i = 0;
            if (dtCategorys.Rows.Count > 0)
            {
                while (i < dtCategorys.Rows.Count)
                {
                    cbCategory.Items.Add(dtCategorys.Rows[i][1].ToString());
                    i++;
                }
                // When categories exist, the first is preselected, so SAVE normally finds a
                // CatCode.
                cbCategory.SelectedIndex = 0;
            }
            else
                MessageBox.Show("No Category Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Unit, UntCode from mUnit Where CompId='" + GeneralClass.CompID + "' Order by unit ";
            else
                SQL = " Select Unit, UntCode from mUnit Order by unit ";

            dtUnits = new System.Data.DataTable();
            dtUnits = GeneralClass.SelectionQuery(SQL);
            cbUnit.Items.Clear();
            i = 0;
            if (dtUnits.Rows.Count > 0)
            {
                while (i < dtUnits.Rows.Count)
                {
                    // Column 0 is the unit name shown to the user. SAVE looks up UntCode by
                    // matching this text.
                    cbUnit.Items.Add(dtUnits.Rows[i][0].ToString());
                    i++;
                }
            }
            else
                MessageBox.Show("No Unit Master Available", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Party, LdgCode from V_ParMas Where CompID='" + GeneralClass.CompID + "' and  GroupName IN ('SUNDRY CREDITORS','CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c')  AND TptType='General' Order By Party ";
            else
                SQL = " Select Party, LdgCode from V_ParMas Where GroupName IN ('SUNDRY CREDITORS','CASH-IN-HAND','BANK ACCOUNTS','BANK OD A/c')  AND TptType='General' Order By Party ";
            // This single list of creditor, cash and bank ledgers with TptType 'General' feeds
            // both the fuel and the other-expense combos. No message is shown when it is empty.
            dtExpCreditrLedgers = GeneralClass.SelectionQuery(SQL);

            cbFuelLedger.Items.Clear();
            cbOtherExpLedger.Items.Clear();
            i = 0;
            while (i < dtExpCreditrLedgers.Rows.Count)
            {
                cbFuelLedger.Items.Add(dtExpCreditrLedgers.Rows[i][0].ToString());
                cbOtherExpLedger.Items.Add(dtExpCreditrLedgers.Rows[i][0].ToString());
                i++;
            }

            #region Owner
            if (GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd)
            {
                if (GeneralClass.JointMastersReqrd == "True")
                    SQL = " Select Party, LdgCode from V_ParMas Where CompID='" + GeneralClass.CompID + "' and  TptType='Vehicle Owner' Order By Party ";
                else
                    SQL = " Select Party, LdgCode from V_ParMas Where TptType='Vehicle Owner' Order By Party ";
                dtOwnerLedger = GeneralClass.SelectionQuery(SQL);

                cbOwner.Items.Clear();
                i = 0;
                while (i < dtOwnerLedger.Rows.Count)
                {
                    // Filled by the "Party" column name, and matched back by the same name in SAVE
                    // to get LdgCode.
                    cbOwner.Items.Add(dtOwnerLedger.Rows[i]["Party"].ToString());
                    i++;
                }
            }
            #endregion
            #region Driver
            if (GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd)
            {
                if (GeneralClass.JointMastersReqrd == "True")
                    SQL = " Select Party, LdgCode from V_ParMas Where CompID='" + GeneralClass.CompID + "' and  TptType='Vehicle Driver' Order By Party ";
                else
                    SQL = " Select Party, LdgCode from V_ParMas Where TptType='Vehicle Driver' Order By Party ";
                dtDriverLedger = GeneralClass.SelectionQuery(SQL);

                cbDriver.Items.Clear();
                i = 0;
                while (i < dtDriverLedger.Rows.Count)
                {
                    cbDriver.Items.Add(dtDriverLedger.Rows[i]["Party"].ToString());
                    i++;
                }
            }
            #endregion
        }

        /// <summary>
        /// Asks for confirmation first. Declining does nothing, and the form keeps its values.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (!StatusCheck)
                {
                    DialogResult dlgr = MessageBox.Show("Are you sure to Save ? ", "Confirm for Save ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgr == DialogResult.Yes)
                    {
                        // Cash/bank is the only required lookup. If the typed text matches no row,
                        // First throws, and the outer catch shows that message with nothing saved.
                        if (cbCashBank.Text.Trim() != "")
                        { CashBankCode = (from r in dtCashBank.AsEnumerable() where r["Party"].ToString() == cbCashBank.Text select r["LdgCode"].ToString()).First(); }
                        else
                            throw new ArgumentException("Please Select Cash/Bank");

                        // Optional lookups store "" when their combo is blank. Typed text that
                        // matches no row throws, just as the cash/bank lookup does.
                        if (cbCategory.Text.Trim() != "")
                        { CatCode = (from r in dtCategorys.AsEnumerable() where r["Category"].ToString() == cbCategory.Text select r["CatCode"].ToString()).First(); }
                        else CatCode = "";

                        if (cbUnit.Text.Trim() != "")
                        { UnitCode = (from r in dtUnits.AsEnumerable() where r["Unit"].ToString() == cbUnit.Text select r["UntCode"].ToString()).First(); }
                        else UnitCode = "";

                        // These codes must be resolved before ValidationCheck, because it tests
                        // FuelLdgCodeForSeprate. A blank combo clears the code, so no value from an
                        // earlier save is stored with this booking.
                        if (cbFuelLedger.Text.Trim() != "")
                        { FuelLdgCodeForSeprate = (from r in dtExpCreditrLedgers.AsEnumerable() where r["Party"].ToString() == cbFuelLedger.Text select r["LdgCode"].ToString()).First(); }
                        else FuelLdgCodeForSeprate = "";

                        if (cbOtherExpLedger.Text.Trim() != "")
                        { OtherExpLdgCodeForSeprate = (from r in dtExpCreditrLedgers.AsEnumerable() where r["Party"].ToString() == cbOtherExpLedger.Text select r["LdgCode"].ToString()).First(); }
                        else OtherExpLdgCodeForSeprate = "";

                        if (cbOwner.Text.Trim() != "")
                        { OwnerLdgCode = (from r in dtOwnerLedger.AsEnumerable() where r["Party"].ToString() == cbOwner.Text select r["LdgCode"].ToString()).First(); }
                        else OwnerLdgCode = "";
                        if (cbDriver.Text.Trim() != "")
                        { DriverLdgCode = (from r in dtDriverLedger.AsEnumerable() where r["Party"].ToString() == cbDriver.Text select r["LdgCode"].ToString()).First(); }
                        else DriverLdgCode = "";


                        // Copied from the cash-sale ledger setting each time, so it follows any
                        // change to that setting.
                        CodeForCashOnly = GeneralClass.CashSaleLedgerCode;

                        // Runs before the transaction begins, so a failed check throws to the
                        // outer catch with nothing written.
                        ValidationCheck();
                        try
                        {
                            OlTrSave = null;
                            // SaveData and SaveVehLedgers run inside this one transaction, so
                            // either both are committed or the rollback below undoes both.
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            SaveData();
                            SaveVehLedgers();
                            OlTrSave.Commit();

                            MessageBox.Show("Booking Successfully Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            // Refreshing after a commit clears the form and produces the next
                            // booking number.
                            RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            // Rolls back after the error message has been shown. The form keeps
                            // its inputs so the user can correct them and save again.
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                    throw new ArgumentException("Running in Modify Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Throws an ArgumentException with a user-facing message at the first failing rule, and
        /// SAVE shows it. Stations and party need both visible text and a resolved code.
        /// </summary>
        void ValidationCheck()
        {
            if (txtFromStation.Text.Trim() == "" || FromStnCode == "")
                throw new ArgumentException("From Station Not Selected");
            if (txtToStation.Text.Trim() == "" || ToStnCode == "")
                throw new ArgumentException("To Station Not Selected");
            if (txtParty.Text.Trim() == "" || CodeParty == "")
                throw new ArgumentException("Party Not Selected");
            if (GeneralClass.TptBookingFreightOwnSalesAcgCode.Trim() == "")
                throw new ArgumentException("Do Settings >> Transport2 >> Booking Freight A/c (Own Vehicle)");

            // A fuel ledger is required only when fuel is posted to a separate ledger and the fuel
            // amount is above zero. Text that is not a number makes Convert.ToDecimal throw, and
            // SAVE reports that error instead.
            if (GeneralClass.TptFuelExpenseLedgerSeprately && Convert.ToDecimal(txtFuel.Text) > 0)
            {
                if (cbFuelLedger.Text.Trim() == "" || FuelLdgCodeForSeprate == "")
                    throw new ArgumentException("Select Fuel Purchase Party ");
            }

            if (!StatusCheck)
            {
                bool res;
                // A booking number must be unique within the current company and financial year.
                // The number is passed as a parameter, while the company and year are built into
                // the text.
                SQL = " Select VehBookingNo from tptVehBookingSelf Where VehBookingNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                res = RecordExists(SQL, cbBookingNo.Text.Trim());
                if (res)
                    throw new ArgumentException("This Booking No. is Already Saved");

                // The G.R. number check is scoped to company and party, not to financial year. A
                // blank GR number is not checked, so bookings without G.R. details can repeat.
                SQL = " Select VehBookingNo from tptVehBookingSelf Where VehGrNo=? and VehParty=? and CompId='" + GeneralClass.CompID + "' ";
                res = txtGRNo.Text.Trim() != "" && RecordExists(SQL, txtGRNo.Text, CodeParty);
                if (res)
                    throw new ArgumentException("This G.R.No. is Already Saved of Selected Party");
            }

            // Both bounds are inclusive, so dates exactly on FinYrSt or FinyrEnd are accepted. The
            // check also runs in modify mode.
            if (dtpBookingDate.Value < GeneralClass.FinYrSt || dtpBookingDate.Value > GeneralClass.FinyrEnd)
                throw new ArgumentException("Booking Date is Out of Financial Year ! Can't Save !!");
        }

        /// <summary>
        /// Binds each value, in order, to the next positional "?" placeholder, because OleDb
        /// ignores the parameter names. Returns true when the query returns at least one row, and
        /// disposes the command and reader either way.
        /// </summary>
        private bool RecordExists(string query, params string[] values)
        {
            using (OleDbCommand cmd = new OleDbCommand(query, GeneralClass.con) { CommandType = CommandType.Text })
            {
                foreach (string v in values)
                    cmd.Parameters.AddWithValue("?", v);
                using (OleDbDataReader dr = cmd.ExecuteReader())
                    return dr.HasRows;
            }
        }
    }
}
