using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The ledger's load settings, checks, ICommon actions and field key handlers.
    /// </summary>
    public partial class frmLedger
    {
        /// <summary>
        /// Called once at load before RefreshForm: the lists of the masters the ledger picks from
        /// (states, districts and places follow the country, state and district chosen).
        /// </summary>
        private void SettingsAtLoad()
        {
            fillCountry(); fillBanks(); fillTransport(); fillMR(); fillRoute(); fillArea(); fillPinCodes(); fillHsnCodes();
        }

        /// <summary>
        /// Takes the codes of the place, bank, transporter, MR, route and area the boxes show (SAVE
        /// and MODIFY write them), then throws with the message SAVE and MODIFY show when the party or
        /// its group is missing.
        /// </summary>
        private void ValidationCheck()
        {
            CodeBnk = CodeOf(dtBank, "Bank", "BnkCode", cbBank.Text); CodeTpt = CodeOf(dtTransporter, "Transporter", "TptCode", cbTransport.Text);
            MRcode = CodeOf(dtMR, "Party", "LdgCode", cbMR.Text); RouteCode = CodeOf(dtRoute, "Route", "RutCode", cbRoute.Text); AreaCode = CodeOf(dtArea, "Area", "AreCode", cbArea.Text);
            PlcCode = CodeOf(dtPlace, "Place", "PlcCode", cbPlace.Text);
            if (cbParty.Text.Trim() == "")
                throw new Exception("Enter Party Name");
            if (CodeACG == "")
                throw new Exception("Select Under Group");
        }

        public void RefreshForm()
        {
            StatusCheck = false;
            foreach (TextBox t in new TextBox[] { txtPrintAs, txtAddress, txtAddress2, txtAddress3, txtPhone, txtFax, txtEmail, txtWeb, txtConPerson, txtDesig, txtConEmail, txtConPerson2, txtTin, txtCst, txtPan, txtSerTaxNo, txtDLNo, txtGSTNo })
                t.Text = "";
            foreach (TextBox t in new TextBox[] { txtMobile, txtMobile2, txtCrLimit, txtCrDays, txtCrDaysForInt, txtIntPer, txtBillDiscPer, txtCreditBills, txtPPDBillPer, txtPPDQtrPer, txtQtdBillPer, txtQTDQtrPer, txtCODBillDays, txtCODQtrPer, txtSize, txtOpenAmt, txtChairPersonMobile, txtExecutiveMobile })
                t.Text = "0";
            cbStatus.Text = "Active";
            // Index 1 is "Dr", as frmOpeningLedger starts its balance type; OpeningSave posts only Dr or Cr.
            cbBalAmtType.SelectedIndex = 1;
            foreach (DateTimePicker d in new DateTimePicker[] { dtpTinDate, dtpCstDate, dtpDLexpiry, dtpDLexpiry2, dtpInsuValidUpto, dtpDrivLivValidUpto, dtpVehPerValidUptoDate, dtpDOB, dtpDOM, dtpVehPerValidFromDate, dtpFitnessValidUpto })
                d.Checked = false;
            ClearCodeBoxes();
            fillDtParties();
            fillGrid();

            double Num = 10001;
            OleDbCommand cmd = new OleDbCommand("Select right(max(LdgCode),5) from mLedger", GeneralClass.con);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
                if (!dr.IsDBNull(0))
                    Num = Convert.ToDouble(dr.GetValue(0).ToString()) + 1;
            dr.Close();
            txtCode.Text = "LDG" + Num;
            cbParty.Focus();
        }

        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult d = MessageBox.Show("Are you sure to Delete ?", "Confirm Record for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (d == DialogResult.Yes)
                    {
                        foreach (string t in new string[] { "mLedger", "mLedger2", "mOpLedger" })
                        {
                            OleDbCommand cmd = new OleDbCommand("Delete from " + t + " Where LdgCode=?", GeneralClass.con);
                            cmd.Parameters.AddWithValue("@LdgCode", txtCode.Text);
                            cmd.ExecuteNonQuery();
                        }
                        OleDbCommand cmd2 = new OleDbCommand("Delete from tPartyLedger Where PlTranType='Opening' and PlLdgCode=?", GeneralClass.con);
                        cmd2.Parameters.AddWithValue("@LdgCode", txtCode.Text);
                        cmd2.ExecuteNonQuery();
                        GeneralClass.PartyMastChange = true;
                        MessageBox.Show("Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        RefreshForm();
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

        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {
            fillGrid();
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// Opens the ledger of the row (its code is column 0) in MODIFY mode; the district, place, bank,
        /// transporter, MR, route and area boxes show only what the ledger holds.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ClearCodeBoxes();
            fillPartyDetailforModify(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
            StatusCheck = true;
        }

        /// <summary>
        /// Empties the district, place, bank, transporter, MR, route and area boxes (a drop-down list
        /// given a text it does not hold keeps its choice, so fillPartyDetailforModify's text would
        /// leave the one before).
        /// </summary>
        private void ClearCodeBoxes()
        {
            foreach (ComboBox c in new ComboBox[] { cbDist, cbPlace, cbBank, cbTransport, cbMR, cbRoute, cbArea })
                c.SelectedIndex = -1;
            cbPlace.Text = "";   // the place box takes a typed text too
        }

        private void cbUnderGrp_SelectedIndexChanged(object sender, EventArgs e) => CodeACG = CodeOf(dtAcGroup, "GroupName", "AcgCode", cbUnderGrp.Text);
        private void cbPlace_Leave(object sender, EventArgs e) => PlcCode = CodeOf(dtPlace, "Place", "PlcCode", cbPlace.Text);
        // Picking a country, state or district fills the next list, as leaving the box does, so the
        // texts fillPartyDetailforModify sets select their items.
        private void cbCountry_SelectedIndexChanged(object sender, EventArgs e) { CntCode = CodeOf(dtCountry, "Country", "CntCode", cbCountry.Text); fillState(); }
        private void cbState_SelectedIndexChanged(object sender, EventArgs e) { SttCode = CodeOf(dtState, "State", "SttCode", cbState.Text); fillDistrict(); }
        private void cbDist_SelectedIndexChanged(object sender, EventArgs e) { DstCode = CodeOf(dtDistt, "District", "DstCode", cbDist.Text); fillPlace(); }

        /// <summary>
        /// The code (column codeCol) of the row of a fill function's table whose nameCol is the
        /// chosen text; "" when the list is not loaded or holds no such name.
        /// </summary>
        private static string CodeOf(DataTable dt, string nameCol, string codeCol, string text)
        {
            if (dt == null) return "";
            return dt.AsEnumerable().Where(r => r[nameCol].ToString() == text).Select(r => r[codeCol].ToString()).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Enter moves to the next box in tab order, as Tab does (boxes on hidden tab pages are
        /// passed over).
        /// </summary>
        private void EnterNext(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) SelectNextControl((Control)sender, true, true, true, true);
        }

        private void EnterNext(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) SelectNextControl((Control)sender, true, true, true, true);
        }

        /// <summary>
        /// Amount boxes (the SQL takes them as numbers): digits and one point with at most two
        /// decimals, frmOpeningLedger's amount rule; Enter moves on.
        /// </summary>
        private void AmountKey(object sender, KeyPressEventArgs e)
        {
            EnterNext(sender, e);
            TextBox t = (TextBox)sender;
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;
            if (e.KeyChar == '.' && t.Text.IndexOf('.') > -1)
                e.Handled = true;
            if (!char.IsControl(e.KeyChar) && t.SelectionLength == 0 && t.Text.IndexOf('.') > -1 && t.Text.Substring(t.Text.IndexOf('.')).Length >= 3)
                e.Handled = true;
        }

        /// <summary>
        /// Whole-number boxes (mobiles, days, size): digits only; Enter moves on.
        /// </summary>
        private void DigitKey(object sender, KeyPressEventArgs e)
        {
            EnterNext(sender, e);
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// An empty number box becomes "0", as the SQL takes it as a number (RefreshForm starts
        /// them at "0").
        /// </summary>
        private void ZeroIfEmpty(object sender)
        {
            TextBox t = (TextBox)sender;
            if (t.Text.Trim() == "") t.Text = "0";
        }

        private void txtBillDiscPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(txtBillDiscPer);
        private void txtCreditBills_Leave(object sender, EventArgs e) => ZeroIfEmpty(txtCreditBills);

        #region Keys and leaves of the boxes

        private void cbCategory_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbDist_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbFollowUp_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbPartyType_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbPlace_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbSalesRate_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbState_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbStockIssueRate_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbTptType_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbView_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbFriday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbMonday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbSaturday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbSunday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbThursday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbTuesday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void chbWednesday_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void dtpVehPerValidFromDate_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void tabControl1_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtAddress2_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtAddress3_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtAddress_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtBehtiId_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtBehtiPassword_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtBehtiWebsiteLink_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtChairPersonName_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtChasisNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtConEmail_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtConPerson2_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtConPerson_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDAdd2_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDAdd_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDLNo2_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDLNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDName_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDPhone_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDesig_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtDriverLicenseNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtEmail_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtEngineNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtExecutiveName_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtFax_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtInsuranceCompany_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtInsuranceNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtPanNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtPan_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtPhone_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtPrintAs_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtSerTaxNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtShortName_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtUnionAddress2_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtUnionAddress_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtUnionName_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtUnionOffPhone_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtUnionRegNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtVehMake_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtVehPermitIssuedFrom_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtVehPermitNo_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtVehType_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void txtWeb_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);

        private void cbBalAmtType_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbBalanceType_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbCalculationType_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbCountry_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbDist_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbParty_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbPin_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbPlace_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbState_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbStatus_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbTdsType_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbTypeGST_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbUnderGrp_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpCstDate_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpDOB_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpDOM_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpDrivLivValidUpto_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpFitnessValidUpto_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpInsuValidUpto_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpTinDate_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void dtpVehPerValidUptoDate_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtAadharNo_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtAcNo_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtBankAdd_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtBranch_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtCst_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtDelvGstNo_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtDelvState_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtExciseRegNo_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtFitnessCertificateNo_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtGSTNo_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtIFSCECode_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtTin_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtVehModel_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void txtVehPerValidInStates_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);

        private void txtBillDiscPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtCODBillPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtCODQtrPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtCrLimit_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtCreditBills_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtIntPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtOpenAmt_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtPPDBillPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtPPDQtrPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtQTDQtrPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);
        private void txtQtdBillPer_KeyPress(object sender, KeyPressEventArgs e) => AmountKey(sender, e);

        private void txtChairPersonMobile_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);
        private void txtCrDaysForInt_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);
        private void txtCrDays_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);
        private void txtExecutiveMobile_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);
        private void txtMobile2_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);
        private void txtSize_KeyPress(object sender, KeyPressEventArgs e) => DigitKey(sender, e);

        private void txtCODBillDays_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtCODQtrPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtChairPersonMobile_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtCrDaysForInt_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtCrDays_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtCrLimit_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtExecutiveMobile_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtIntPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtMobile2_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtMobile_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtOpenAmt_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtPPDBillPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtPPDQtrPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtQTDQtrPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);
        private void txtQtdBillPer_Leave(object sender, EventArgs e) => ZeroIfEmpty(sender);

        #endregion

        #region Boxes whose codes ValidationCheck takes for SAVE and MODIFY

        private void cbBank_KeyDown(object sender, KeyEventArgs e) => EnterNext(sender, e);
        private void cbTransport_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbMR_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbRoute_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);
        private void cbArea_KeyPress(object sender, KeyPressEventArgs e) => EnterNext(sender, e);

        #endregion

        /// <summary>
        /// SAVE reads the name as typed; nothing else on the form hangs on leaving it.
        /// </summary>
        private void cbParty_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// With "GST No. Validation Required" set (GeneralClass.GstNoValidationReqrd, "check on
        /// Ledger Creation"), a number other than the two-digit state prefix fillDistrict puts in
        /// must have 15 characters: State Code + PAN + Entity No. + Z + Checksum, checked as the
        /// sale screen checks it.
        /// </summary>
        private void txtGSTNo_Leave(object sender, EventArgs e)
        {
            string g = txtGSTNo.Text.Trim();
            if (g.Length <= 2) return;
            if (GeneralClass.GstNoValidationReqrd && g.Length != 15)
                MessageBox.Show("Check No. of Digit In GST No.");
            else if (GeneralClass.GstNoValidationReqrd && (!g.Substring(0, 2).Any(char.IsDigit) || g.Substring(2, 5).Any(char.IsDigit) || !g.Substring(7, 4).Any(char.IsDigit)
                     || char.IsDigit(g[11]) || !char.IsDigit(g[12]) || char.ToUpper(g[13]) != 'Z'))
                MessageBox.Show("GST NO. Format : \n\n\t State Code + PAN + Entity No. + Z + Checksum ", "Dratavio-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// SAVE reads the GST type's text; nothing else on the form hangs on leaving it.
        /// </summary>
        private void cbTypeGST_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The pin is saved as typed (cbPin.Text); nothing else on the form reads it.
        /// </summary>
        private void cbPin_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SAVE reads the type's text; nothing else on the form changes with it.
        /// </summary>
        private void cbTptType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Nothing on the form hangs on entering the birth date; it is saved only when checked.
        /// </summary>
        private void dtpDOB_Enter(object sender, EventArgs e)
        {
        }

        #region The ledger list

        /// <summary>
        /// The list shows its values as the grid formats them.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// The list is painted as the grid paints it; its styles are set in InitializeComponent.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
        }

        /// <summary>
        /// Typed characters build a prefix (searchvalue) that moves to the first row whose value
        /// in the current column starts with it, as frmOpeningLedger's list does.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dataGridView1.CurrentCell == null || char.IsControl(e.KeyChar)) return;
            string s = searchvalue + e.KeyChar;
            int col = dataGridView1.CurrentCell.ColumnIndex;
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (Convert.ToString(r.Cells[col].Value).ToLower().StartsWith(s.ToLower()))
                {
                    dataGridView1.CurrentCell = r.Cells[col];
                    break;
                }
            searchvalue = s;
        }

        /// <summary>
        /// Moving to another cell starts a new search prefix.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e) => searchvalue = "";

        #endregion

        #region Pictures and link

        private void btnUploadLogo_Click(object sender, EventArgs e) => LogoPath = PickImage(pcbLogo, LogoPath);
        private void btnWaterMark_Click(object sender, EventArgs e) => WaterMarkPath = PickImage(pcbWaterMark, WaterMarkPath);

        /// <summary>
        /// Shows the image file chosen in openFileDialog1 in the box (a copy, so the file is not
        /// held open; SaveLedger2 saves the box's image) and returns its path; Cancel keeps both.
        /// </summary>
        private string PickImage(PictureBox box, string path)
        {
            openFileDialog1.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (openFileDialog1.ShowDialog() != DialogResult.OK) return path;
            using (Bitmap tmp = new Bitmap(openFileDialog1.FileName))
                box.Image = new Bitmap(tmp);
            return openFileDialog1.FileName;
        }

        /// <summary>
        /// Opens the website link of the vehicle tab in the browser.
        /// </summary>
        private void lblOpen_Click(object sender, EventArgs e)
        {
            if (txtBehtiWebsiteLink.Text.Trim() != "")
                System.Diagnostics.Process.Start(txtBehtiWebsiteLink.Text.Trim());
        }

        #endregion
    }
}
