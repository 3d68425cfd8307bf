/*
 * Sets up the transport booking screen and saves a booking. RefreshForm loads the lookup lists,
 * clears the fields and assigns the next booking number. SAVE turns the names picked on screen
 * into codes, validates them and writes the booking and its ledger postings inside one OleDb
 * transaction held in OlTrSave. ModifyTptBooking deletes a booking's rows and rewrites the
 * register and GR/LR rows on that same transaction. StatusCheck tells the two paths apart: SAVE
 * refuses to run while it is true.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The booking screen's fields, its constructor, SAVE, RefreshForm, validation,
    /// ModifyTptBooking, fillBookingNos and starteventclickbutton.
    /// </summary>
    public partial class frmTptBooking
    {
        /// <summary>
        /// SAVE fills these ledger, station, unit and consignee codes from the names on screen
        /// before validation() and the Save* steps read them.
        /// </summary>
        string SQL = "", PartyCode = "", VehCode = "", BrokCode = "", CashCode = "", CashBankCode = "";
        string ConsignorCode = "", ConsigneeCode = "", FromStnCode = "", ToStnCode = "", UntCode = "";
        string MamulCodePaid = "", MamulCodeRecd = "", TdsTptCode = "", TdsVehCode = "", Pname = "", Pplace = "";
        bool StatusCheck = false, PartyActiveCheck = false;
        /// <summary>
        /// Every write step sets its command's Transaction to this object. OleDb refuses commands
        /// on a connection with a pending transaction unless the command carries that transaction.
        /// </summary>
        OleDbTransaction OlTrSave = null;
        DataTable dtBrokers, dtCashBank, dtConsignor, dtLedgMasAll, dtTdsMas;

        public frmTptBooking()
        {
            InitializeComponent();
        }

        DataTable SelectionQuery(string query)
        {
            return GeneralClass.SelectionQuery(query);
        }

        /// <summary>sql on the program's connection, its '?' marks bound in order to values.</summary>
        DataTable Query(string sql, params object[] values)
        {
            // OleDb binds '?' markers by position and ignores parameter names, so values must be
            // passed in the same order as the marks; the "@p" names only keep each parameter
            // distinct.
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        /// <summary>The first row's first value as text, or "" when there is no row or it is NULL (as GeneralClass.FindCode).</summary>
        string FirstValue(string sql, params object[] values)
        {
            DataTable dt = Query(sql, values);
            // Both "no match" and NULL come back as "", so callers test for "" rather than null;
            // validation() relies on this for unknown party, vehicle and station names.
            return dt.Rows.Count == 0 || dt.Rows[0][0] is DBNull ? "" : dt.Rows[0][0].ToString();
        }

        /// <summary>The ledger screen hands a booking number to this form through its BookingClickFired event.</summary>
        void starteventclickbutton()
        {
            // Each call adds one more handler to the static event, so fillBookedEntry runs once
            // for every subscription made.
            frmPartyLedger.BookingClickFired += new frmPartyLedger.DoubleClickBtn(fillBookedEntry);
        }

        private void fillBookingNos()
        {
            DataTable dt1 = Query(" Select BookingNo from tptBookingRegister Where CompId=? and FnYrCode=? order by BookingNo Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // The list holds the current company and year's booking numbers, newest first. Setting
            // the text to null leaves nothing selected.
            cbBookingNo.DataSource = (from DataRow dr in dt1.AsEnumerable() select dr["BookingNo"].ToString()).ToList();
            cbBookingNo.Text = null;
        }

        void fillCombos()
        {
            dtBrokers = GeneralClass.SelectionQuery(" Select LdgCode, Party from mLedger Where TptType='Broker' Order by Party ");
            cbBroker.Items.Clear();
            foreach (DataRow r in dtBrokers.Rows) cbBroker.Items.Add(r["Party"].ToString());

            dtCashBank = GeneralClass.SelectionQuery(" Select LdgCode, Party from V_ParMas Where GroupName IN ('CASH-IN-HAND','BANK ACCOUNTS') Order by Party ");
            cbCashBank.Items.Clear();
            foreach (DataRow r in dtCashBank.Rows) cbCashBank.Items.Add(r["Party"].ToString());

            dtConsignor = Query(" Select ConCode, ConName, ConAdd1, ConPhone, ConTinNo from mConsignee Where CompId=? Order by ConName ", GeneralClass.CompID);
            // The consignee lookup shares the consignor table, because both lists show the same
            // mConsignee rows.
            dtConsignee = dtConsignor;
            cbConsignor.Items.Clear(); cbConsignee.Items.Clear();
            // The blank first entry means "none". SAVE therefore looks up a code only when
            // SelectedIndex is greater than 0 and otherwise stores "".
            cbConsignor.Items.Add(""); cbConsignee.Items.Add("");
            foreach (DataRow r in dtConsignor.Rows) { cbConsignor.Items.Add(r["ConName"].ToString()); cbConsignee.Items.Add(r["ConName"].ToString()); }

            dtUnits = GeneralClass.SelectionQuery(" Select Unit, UntCode from mUnit Order by Unit ");
            cbUnit.Items.Clear();
            foreach (DataRow r in dtUnits.Rows) cbUnit.Items.Add(r["Unit"].ToString());

            dtLedgMasAll = GeneralClass.SelectionQuery(" Select LdgCode, Party from mLedger Order by Party ");
            dtTdsMas = GeneralClass.SelectionQuery(" Select LdgCode, Party from V_ParMas Where GroupName='DUTIES & TAXES' Order by Party ");
            cbTdsTpt.Items.Clear(); cbTdsVeh.Items.Clear();
            foreach (DataRow r in dtTdsMas.Rows) { cbTdsTpt.Items.Add(r["Party"].ToString()); cbTdsVeh.Items.Add(r["Party"].ToString()); }
        }

        /// <summary>Clears the screen for a new booking and gives it the next booking number.</summary>
        public void RefreshForm()
        {
            // A false StatusCheck puts the screen back in new-booking mode, which SAVE requires.
            StatusCheck = false;
            fillCombos();
            foreach (TextBox t in new[] { txtGrossAmount, txtAdvanceRecvd, txtMamulPaid, txtLoadingTpt, txtUnloadingTpt, txtFreight, txtAdvancePaid,
                txtCommission, txtMamulRecvd, txtLoadingVeh, txtUnloadingVeh, txtExtraDaysTpt, txtExtraRateTpt, txtExtraAmountTpt, txtShortAmtTpt,
                txtExtraDaysVeh, txtExtraRateVeh, txtExtraAmountVeh, txtShortAmtVeh, txtEntryTaxTpt, txtEntryTaxVeh, txtBehtiCharge, txtVasuliTpt,
                txtVasuliVeh, txtFeul, txtAdvance, txtTdsTpt, txtTdsVeh, txtBalanceTpt, txtBalanceVeh, txtNetRecvdTpt, txtNetPaidVeh })
                t.Text = "0.00";
            foreach (TextBox t in new[] { txtGRNo, txtTransporter, txtVehicleNo, txtFromStation, txtToStation, txtRemarksTpt, txtRemarksVeh,
                txtParticulars, txtWeight, txtBillNo, txtLHCNo, txtVehType, txtLoadingSlipNo, txtOrderNo, txtEGPNo, txtChequeNo,
                txtConsignorAddress, txtConsigneeAddress, txtConsignorPhoneNo, txtConsigneePhoneNo, txtConsignorTinNo, txtConsigneeTinNo })
                t.Text = "";
            txtNoOfCase.Text = "0"; txtSize.Text = "0"; txtLoadingSlipSno.Text = "0";
            cbCommMode.SelectedIndex = 0; cbAdvRecvType.SelectedIndex = 0; cbPayMode.SelectedIndex = 0;
            cbExtraTypeTPT.SelectedIndex = 0; cbExtraTypeVeh.SelectedIndex = 0; cbVasuliMode.SelectedIndex = 0;
            cbBillingOn.SelectedIndex = 0; cbDeleveryMode.SelectedIndex = 0; cbType.SelectedIndex = 0;
            cbConsignor.SelectedIndex = 0; cbConsignee.SelectedIndex = 0;
            if (cbUnit.Items.Count > 0) cbUnit.SelectedIndex = 0;
            if (cbCashBank.Items.Count > 0) cbCashBank.SelectedIndex = 0;
            cbBroker.SelectedIndex = -1; cbTdsTpt.SelectedIndex = -1; cbTdsVeh.SelectedIndex = -1;
            dtpReceivingDate.ShowCheckBox = true; dtpReceivingDate.Checked = false;
            cbPayMode.Enabled = true; cbType.Enabled = true; cbAdvRecvType.Enabled = true;
            pnlLedger.Visible = false; dgvFromStation.Visible = false; dgvToStation.Visible = false;
            // The POD tab is taken off for a new booking.
            tabControl1.TabPages.Remove(tbPgPOD);

            // Booking numbers run "BK100001", "BK100002", … within the company.
            cbBookingNo.DataSource = null;
            cbBookingNo.DropDownStyle = ComboBoxStyle.DropDown;
            // The max is taken over the booking-number text for the company across all years. Only
            // its last six characters are used, e.g. "BK100007" gives "100007".
            string last = FirstValue(" Select right(max(BookingNo),6) from tptBookingRegister Where CompId=? ", GeneralClass.CompID);
            // With no earlier booking the series starts at 100001. Otherwise it counts on, e.g.
            // "100007" becomes 100008 and the booking number becomes "BK100008".
            int n = last.Trim() == "" ? 100001 : Convert.ToInt32(last) + 1;
            cbBookingNo.Text = "BK" + n;
            // The number is assigned by the program and cannot be typed over.
            cbBookingNo.Enabled = false;
        }

        void validation()
        {
            // Each check throws with its own message. SAVE's catch shows that message and stops
            // before any transaction starts.
            if (txtGRNo.Text.Trim() == "")
                throw new Exception("Enter G.R. No.");
            // The codes are tested as well as the texts, because FirstValue gives "" for a name
            // with no matching ledger or district.
            if (txtTransporter.Text.Trim() == "" || PartyCode == "")
                throw new Exception("Party Not Selected");
            if (txtFromStation.Text.Trim() == "" || FromStnCode == "")
                throw new Exception("From Station Not Selected");
            if (txtToStation.Text.Trim() == "" || ToStnCode == "")
                throw new Exception("To Station Not Selected");
            if (txtVehicleNo.Text.Trim() == "" || VehCode == "")
                throw new Exception("Vehicle Not Selected");
            // The booking date, including its time of day, must lie within the financial year's
            // start and end.
            if (dtpBookingDate.Value < GeneralClass.FinYrSt || dtpBookingDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Booking Date is Out of Financial Year ! Can't Save !!");
        }

        /// <summary>Saves a new booking, its GR/LR row and its ledger rows in one transaction.</summary>
        public void SAVE()
        {
            try
            {
                // StatusCheck true means the screen holds a loaded booking. A new save is refused
                // then, so an existing booking is never inserted a second time.
                if (!StatusCheck)
                {
                    DialogResult dr = MessageBox.Show("Are you sure to Save ? ", "Confirm for Save ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // Party and vehicle are both looked up by ledger name, and stations by
                        // district name. An unknown name yields "", which validation() then
                        // rejects.
                        PartyCode = FirstValue("Select LdgCode from mLedger Where Party=? ", txtTransporter.Text);
                        VehCode = FirstValue("Select LdgCode from mLedger Where Party=? ", txtVehicleNo.Text);
                        FromStnCode = FirstValue("Select DstCode from mDistrict Where District=? ", txtFromStation.Text);
                        ToStnCode = FirstValue("Select DstCode from mDistrict Where District=? ", txtToStation.Text);
                        if (cbBroker.Text.Trim() != "")
                            BrokCode = (from r in dtBrokers.AsEnumerable() where r["Party"].ToString() == cbBroker.Text select r["LdgCode"].ToString()).First();
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        if (cbCashBank.Text.Trim() != "")
                            CashBankCode = (from r in dtCashBank.AsEnumerable() where r["Party"].ToString() == cbCashBank.Text select r["LdgCode"].ToString()).First();
                        else
                            throw new Exception("Please Select Cash/Bank");
                        // First() throws when the chosen name is not in its table. The outer catch
                        // shows that as a warning before anything is written.
                        ConsignorCode = cbConsignor.SelectedIndex > 0 ? (from r in dtConsignor.AsEnumerable() where r["ConName"].ToString() == cbConsignor.Text select r["ConCode"]).First().ToString() : "";
                        ConsigneeCode = cbConsignee.SelectedIndex > 0 ? (from r in dtConsignee.AsEnumerable() where r["ConName"].ToString() == cbConsignee.Text select r["ConCode"]).First().ToString() : "";
                        // The unit is always looked up, so an empty or unmatched unit text makes
                        // First() throw.
                        UntCode = (from r in dtUnits.AsEnumerable() where r["Unit"].ToString() == cbUnit.Text select r["UntCode"]).First().ToString();
                        MamulCodePaid = GeneralClass.MamulLedgerCodePaid;
                        MamulCodeRecd = GeneralClass.MamulLedgerCodeRecd;
                        if (cbTdsTpt.Text.Trim() != "")
                            TdsTptCode = (from r in dtTdsMas.AsEnumerable() where r["Party"].ToString() == cbTdsTpt.Text select r["LdgCode"].ToString()).First();
                        if (cbTdsVeh.Text.Trim() != "")
                            TdsVehCode = (from r in dtTdsMas.AsEnumerable() where r["Party"].ToString() == cbTdsVeh.Text select r["LdgCode"].ToString()).First();

                        // Validation runs after the codes are resolved because it tests those
                        // codes.
                        validation();
                        try
                        {
                            OlTrSave = null;
                            // All the following writes share this transaction, so the register,
                            // GR/LR and ledger rows are committed together or not at all.
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            SaveTptBooking();
                            SaveTptLedgers();
                            SaveVehLedgers();
                            ModifyExtraChargeLedgers();
                            ModifyShortDiamageLedgers();
                            // Pay mode index 1 together with a checked receiving date adds the
                            // to-pay adjustment step.
                            if (cbPayMode.SelectedIndex == 1 && dtpReceivingDate.Checked)
                                ModifyToPayAdjust();
                            OlTrSave.Commit();
                            MessageBox.Show("Booking Saved", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // The screen is cleared and renumbered only after a successful commit.
                            this.RefreshForm();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // After a failure the rows written so far are undone and the entries
                            // stay on screen for correction.
                            OlTrSave.Rollback();
                        }
                    }
                }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MODIFY's first step: the booking's old register, GR/LR and ledger rows go, and the
        /// register and GR/LR rows are written again from the screen (ModifyLedgers and the other
        /// Modify* steps then post the ledgers).
        /// </summary>
        void ModifyTptBooking()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            // The command joins the transaction SAVE or the modify path opened, so the deletes
            // roll back together with the rewrite.
            cmd.Transaction = OlTrSave;
            // Ledger and bill-adjustment rows are matched to the booking by their transaction
            // number. All four deletes are limited to the current company and year.
            foreach (string del in new[] {
                " Delete from tptBookingRegister where BookingNo=? and CompID=? and FnYrCode=? ",
                " Delete from tPartyLedger Where PLTranNo=? and CompId=? and FnYrCode=? ",
                " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ",
                " Delete from tptLRdetail Where BookingNo=? and CompId=? and FnYrCode=? " })
            {
                cmd.CommandText = del;
                // The parameters are cleared for each statement so that only three values fill its
                // three '?' marks.
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@p0", cbBookingNo.Text);
                cmd.Parameters.AddWithValue("@p1", GeneralClass.CompID);
                cmd.Parameters.AddWithValue("@p2", GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
            }
            // The register and GR/LR rows are written again from the screen on the same
            // transaction.
            SaveTptBooking();
        }

        /// <summary>Writes the booking's register row and its GR/LR row (the one billing reads).</summary>
        void SaveTptBooking()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            object chequeDate = dtpCheque.Value;
            // The values follow the column list below one for one, and the number of '?' marks is
            // taken from this array. A new column must therefore be added at the same position in
            // both. An unchecked receiving date is stored as 1 January 1900.
            object[] values = {
                cbBookingNo.Text.Trim(), dtpBookingDate.Value.Date, txtGRNo.Text.Trim(), dtpGRDate.Value.Date, PartyCode, FromStnCode,
                txtGrossAmount.Text, txtAdvanceRecvd.Text, txtMamulPaid.Text, txtLoadingTpt.Text, txtRemarksTpt.Text,
                txtFreight.Text, txtAdvancePaid.Text, txtCommission.Text, cbCommMode.Text, txtMamulRecvd.Text, txtLoadingVeh.Text,
                BrokCode, VehCode, dtpReachDate.Value.Date, dtpReceivingDate.Checked ? dtpReceivingDate.Value.Date : new DateTime(1900, 1, 1),
                GeneralClass.CompID, dtpDeleveryDate.Value.Date, txtRemarksVeh.Text, txtParticulars.Text, txtNoOfCase.Text, txtWeight.Text,
                cbPayMode.Text, txtBillNo.Text, dtpBillDate.Value.Date, cbAdvRecvType.Text,
                txtExtraDaysTpt.Text, txtExtraRateTpt.Text, txtExtraAmountTpt.Text, cbExtraTypeTPT.Text, txtShortAmtTpt.Text,
                txtExtraDaysVeh.Text, txtExtraRateVeh.Text, txtExtraAmountVeh.Text, cbExtraTypeVeh.Text, txtShortAmtVeh.Text,
                txtLHCNo.Text, GeneralClass.FnYrCode, txtVehType.Text, txtSize.Text, cbBillingOn.Text, ToStnCode,
                txtLoadingSlipNo.Text, txtLoadingSlipSno.Text, txtEntryTaxTpt.Text, txtBehtiCharge.Text, txtEntryTaxVeh.Text,
                dtpUnloading.Value.Date, UntCode, ConsigneeCode, ConsignorCode, txtVasuliTpt.Text, txtVasuliVeh.Text, cbVasuliMode.Text,
                txtOrderNo.Text, txtEGPNo.Text, txtUnloadingTpt.Text, txtUnloadingVeh.Text, cbDeleveryMode.Text, txtFeul.Text,
                txtAdvance.Text, CashBankCode, txtChequeNo.Text, chequeDate, txtTdsTpt.Text, TdsTptCode, txtTdsVeh.Text, TdsVehCode };
            cmd.CommandText = " Insert into tptBookingRegister (BookingNo, BookingDate, LrNo, LrDate, Party, FromStation, GrossAmount, AdvanceRecv, MamulPaid, LoadingTpt, RemarksTpt," +
                " Freight, AdvancePaid, Commission, CommMode, MamulRecd, LoadingVeh, Broker, VehCode, ReachDate, ReceivingDate," +
                " CompId, DeliveryDate, RemarksVeh, Particulars, NoOfCase, Weight, PayMode, BillNo, BillDate, AdvanceRecvType," +
                " ExtraDaysTpt, ExtraRateTpt, ExtraAmountTpt, ExtraTypeTpt, ShortAmtTpt, ExtraDaysVeh, ExtraRateVeh, ExtraAmountVeh, ExtraTypeVeh, ShortAmtVeh," +
                " LhcNo, FnYrCode, VehType, Size, BillingOn, ToStation, LoadingSlipNo, LsSno, EntryTaxTpt, BehtiCharge, EntryTaxVeh," +
                " UnloadingDate, UntCode, Consignee, Consignor, VasuliTpt, VasuliVeh, VasuliMode, OrderNo, EGPNo, UnloadingTpt, UnloadingVeh, DeleveryMode, FeulVeh," +
                " AdvanceBankTpt, AdvanceBankLdgCodeTpt, AdvanceBankChequeNoTpt, AdvanceBankChequeDateTpt, TdsTpt, TdsTptCode, TdsVeh, TdsVehCode) values (" +
                string.Join(",", Enumerable.Repeat("?", values.Length)) + ") ";
            cmd.Parameters.Clear();
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i] ?? "");
            cmd.ExecuteNonQuery();

            // the GR/LR row the transport bill picks up (columns in the order the docket screens insert)
            cmd.CommandText = " Insert Into tptLRdetail Values (?,?,?,?,?,?,'',1,?,?,?) ";
            cmd.Parameters.Clear();
            // The gross amount is converted here, so non-numeric text throws and SAVE rolls the
            // whole booking back.
            object[] lr = { GeneralClass.CompID, txtGRNo.Text.Trim(), dtpGRDate.Value.Date, PartyCode, cbBookingNo.Text.Trim(),
                Convert.ToDecimal(txtGrossAmount.Text), ToStnCode, VehCode, GeneralClass.FnYrCode };
            for (int i = 0; i < lr.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, lr[i]);
            cmd.ExecuteNonQuery();
        }
    }
}
