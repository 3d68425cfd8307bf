/*
 * Loads master lists into the quotation form's combo boxes, resets the entry screen, and saves a
 * quotation header with its grid lines in a single OleDb transaction. The trimmed header label
 * decides sale or purchase: it picks the tax-type filter, the enable flags, the table checked for
 * duplicate numbers and the tables that get the inserts. SAVE turns the names picked in combos and
 * grid cells back into codes through the DataTables that the fill methods keep, so RefreshForm
 * (which calls them) must run before a save. StatusCheck false means new-entry mode, and only that
 * mode can save.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon
    {
        /// <summary>
        /// Keeps the full result in dtCompanyMfg but shows only column 0 (the name), because the
        /// save methods later map grid cell 19's name back to ComMfgCode through this table.
        /// </summary>
        private void fillMfgCompany()
        {
            // Only the exact string "False" skips the CompId filter; any other value, including
            // "false" or empty, restricts the list to the current company.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Order by CompanyMfg";
            else
                SQL = " Select  CompanyMfg, ComMfgCode from mCompanyMfg Where CompId='" + GeneralClass.CompID + "' Order by CompanyMfg";
            dtCompanyMfg = GeneralClass.SelectionQuery(SQL);
            cbMfgBy.Items.Clear();
            for (int i = 0; i < dtCompanyMfg.Rows.Count; i++)
                cbMfgBy.Items.Add(dtCompanyMfg.Rows[i].ItemArray.GetValue(0).ToString());
        }

        /// <summary>
        /// dtTransporter is kept so SAVE can turn cbTransporter's text into TptCode; the combo
        /// itself holds only names.
        /// </summary>
        private void fillTransporter()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Transporter,TptCode from mTransporter Order by Transporter ";
            else
                SQL = " Select Transporter,TptCode from mTransporter Where CompId='" + GeneralClass.CompID + "' Order by Transporter ";
            dtTransporter = GeneralClass.SelectionQuery(SQL);
            cbTransporter.Items.Clear();
            for (int i = 0; i < dtTransporter.Rows.Count; i++)
                cbTransporter.Items.Add(dtTransporter.Rows[i].ItemArray.GetValue(0).ToString());
        }

        /// <summary>
        /// A header of exactly "QUOTATION (SALE)" after trimming loads Sales taxes; any other
        /// header loads Purchase taxes.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
            {
                if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                    SQL = " Select TaxName,TaxCode,TaxPer from mTax where TaxType='Sales' Order by TaxName";
                else
                    SQL = " Select TaxName,TaxCode,TaxPer from mTax where TaxType='Purchase' Order by TaxName";
            }
            else
            {
                if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                    SQL = " Select TaxName,TaxCode,TaxPer from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by TaxName";
                else
                    SQL = " Select TaxName,TaxCode,TaxPer from mTax where TaxType='Purchase' and CompId='" + GeneralClass.CompID + "' Order by TaxName";
            }

            dtTax = GeneralClass.SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            // Only cbTax gets the leading "As Applicable" entry, so cbTax index i+1 matches dtTax
            // row i while cbProductTax index i matches row i; SAVE treats index 0 as no tax and
            // stores "NA".
            cbTax.Items.Add("As Applicable");
            for (int i = 0; i < dtTax.Rows.Count; i++)
            {
                cbTax.Items.Add(dtTax.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dtTax.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Mirrors fillTax without a sale/purchase split; dtExcise backs the ExciseName-to-ExcCode
        /// lookup in SAVE.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ExciseName,ExcCode,TaxPer from mExcise Order by ExciseName";
            else
                SQL = " Select ExciseName,ExcCode,TaxPer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";
            dtExcise = GeneralClass.SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            // As with cbTax, this leading entry shifts cbExcise by one against dtExcise, and index
            // 0 is saved as excise code "NA".
            cbExcise.Items.Add("As Applicable");
            for (int i = 0; i < dtExcise.Rows.Count; i++)
            {
                cbExcise.Items.Add(dtExcise.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcise.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }

        /// <summary>
        /// Does nothing unless the flag is exactly "True". Otherwise it recomputes the grand total
        /// as total − bill discount + freight + other + misc + tax + excise, rounds it to a whole
        /// number and puts the signed difference in txtRound. Any blank or non-numeric box makes
        /// Convert.ToDecimal throw.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.AutoRoundInQuotaionReqrd == "True")
            {
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) +
                    Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                double funcRoundVar = Convert.ToSingle(txtGrand.Text);
                funcRoundVar = Math.Round(funcRoundVar, 2);
                // Convert.ToInt32 on a double rounds to the nearest integer, with halves going to
                // the even neighbour: 1234.60 gives 1235, 1234.30 gives 1234, and 1234.50 gives
                // 1234.
                int ResultValInt = (Convert.ToInt32(funcRoundVar));
                // The difference is integer minus original, so 1234.60 gives +0.4 and 1234.30
                // gives −0.3. It is a float, so the later Math.Round to 2 places trims
                // representation noise before display.
                float ResultVal = (ResultValInt - Convert.ToSingle(txtGrand.Text));

                if (ResultVal < 0.50)
                {
                    ResultVal = (float)Math.Round(ResultVal, 2);
                    txtRound.Text = ResultVal.ToString();
                    txtGrand.Text = ResultValInt.ToString();
                }
                else
                {
                    ResultVal = (float)Math.Round((ResultVal), 2);
                    txtRound.Text = ResultVal.ToString();
                    txtGrand.Text = ResultValInt.ToString();
                }
            }
        }

        /// <summary>
        /// Blanks only the TextBox and ComboBox controls placed directly on panel1; controls inside
        /// nested containers are not reached.
        /// </summary>
        private void ClearControls()
        {
            frmProductMaster f = new frmProductMaster();
            foreach (Control c in panel1.Controls)
                if (c is TextBox)
                {
                    TextBox t = (TextBox)c;
                    t.Text = null;
                }
                else if (c is ComboBox)
                {
                    ComboBox cbr = (ComboBox)c;
                    cbr.Text = null;
                }
            // Removes rows from the bottom up, starting one above the last, so the final row
            // stays. Validations treats a count of 1 as no products, so that surviving row is the
            // grid's empty entry row.
            if (dgv1.Rows.Count > 1)
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                    dgv1.Rows.RemoveAt(i);
        }

        /// <summary>
        /// Only disables controls and hides columns and never re-enables them, so whatever one call
        /// switches off stays off for the life of the form.
        /// </summary>
        private void ControlSetting()
        {
            dgv1.Columns[14].Visible = false;
            // With bill-level tax ("BILL") the per-product tax and excise inputs and grid columns
            // 10–13 go away; in any other mode the bill-level tax and excise combos are disabled
            // instead.
            if (GeneralClass.CompTaxType == "BILL")
            {
                cbProductTax.Enabled = false;
                cbProductExcise.Enabled = false;
                txtProductTax.Enabled = false;
                txtProductExcise.Enabled = false;
                cbTaxOn.Enabled = false;
                cbExciseOn.Enabled = false;
                cbTaxMrpType.Enabled = false;
                cbExciseMRPType.Enabled = false;
                dgv1.Columns[10].Visible = false;
                dgv1.Columns[11].Visible = false;
                dgv1.Columns[12].Visible = false;
                dgv1.Columns[13].Visible = false;
            }
            else
            {
                cbTax.Enabled = false;
                cbExcise.Enabled = false;
            }
            // Chooses which set of flags applies: the sale flags for the sale header, the purchase
            // flags otherwise.
            if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
            {
                if (GeneralClass.ProductWiseDiscReqrdInSale == "False")
                    txtDisc.Enabled = false;
                if (GeneralClass.MrpReqrdInSale == "False")
                    txtMRP.Enabled = false;
                if (GeneralClass.FreeQtyReqrdInSale == "False")
                    txtFree.Enabled = false;
            }
            else
            {
                if (GeneralClass.ProductWiseDiscReqrdInPurchase == "False")
                    txtDisc.Enabled = false;
                if (GeneralClass.MrpReqrdInPurchase == "False")
                    txtMRP.Enabled = false;
                if (GeneralClass.FreeQtyReqrdInPurchase == "False")
                    txtFree.Enabled = false;
            }

        }

        /// <summary>
        /// Brings the form back to a blank new quotation. Clearing comes first so the defaults set
        /// afterwards are not wiped. The lists are reloaded before the combo indexes are set, and
        /// StatusCheck is reset to leave modify mode.
        /// </summary>
        public void RefreshForm()
        {
            ClearControls();
            ControlSetting();
            txtDiscountBill.Text = "0.00";
            txtDiscountPer.Text = "0.00";
            txtTaxPer.Text = "0.00";
            txtExcisePer.Text = "0.00";
            txtTotalAmount.Text = "0.00";
            txtTax.Text = "0.00";
            txtGrand.Text = "0.00";
            txtFreight.Text = "0.00";
            txtOther.Text = "0.00";
            txtMisc.Text = "0.00";
            txtRound.Text = "0.00";
            txtDisc.Text = "0.00";
            txtRate.Text = "0.00";
            txtMRP.Text = "0.00";
            txtQty.Text = "0";
            txtFree.Text = "0";
            txtExcise.Text = "0.00";
            txtTerms.Text = "";
            txtRemarks.Text = "";
            cbTransporter.Text = "";
            txtTerms2.Text = "";
            txtFreightTerms.Text = "";
            txtDeleveryTerms.Text = "";
            txtValidityTerms.Text = "0";
            txtPayDays.Text = "0";
            txtExciseTerms.Text = "";
            fillSeries();
            fillLedger();
            fillCompany();
            fillMfgCompany();
            fillTransporter();
            fillTax();
            fillExcise();
            pnlProductDetails.Visible = false;
            txtSno.Visible = false;
            dgvList.Visible = false;
            pnlLedger.Visible = false;
            lblWayBill.Text = "Terms-3";
            // Index 0 exists only because fillExcise and fillTax have just added "As Applicable";
            // calling this before them would throw.
            cbExcise.SelectedIndex = 0;
            cbTax.SelectedIndex = 0;
            dgvLastTranDetails.Visible = false;
            dgvProductDetails.Visible = false;
            panelPrint.Visible = false;
            StatusCheck = false;
            txtParty.Focus();
        }

        /// <summary>
        /// Shared Leave handler that puts "0" into a box left blank, so the Convert.ToDecimal calls
        /// in AutoRound do not fail on an empty string.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox t = (sender as TextBox);
            t.Name = (sender as TextBox).Name;
            t.Text = (sender as TextBox).Text;
            if (t.Text.Trim() == "")
                t.Text = "0";
        }

        /// <summary>
        /// Each failed check throws a plain Exception whose message SAVE shows, so the first
        /// failing rule stops the save before any transaction is opened.
        /// </summary>
        private void Validations()
        {
            // Quote dates before the financial-year start or after its end are both rejected.
            if (dtpQuote.Value < GeneralClass.FinYrSt || dtpQuote.Value > GeneralClass.FinyrEnd)
                throw new Exception("Quote Date is Out of Financial Year ! Can't Save !!");
            // The duplicate-number check runs only in new mode. Single quotes in the number are
            // doubled so they stay inside the SQL literal, and a true result from DataCheck is
            // treated as the number being taken.
            if (!StatusCheck)
            {
                string txt = "";
                if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                    txt = "Select QtsQuoteSrNo from tQuoteSale where QtsQuoteSrNo='" + txtQuoteNo.Text.Trim().Replace("'", "''") + "' ";
                else
                    txt = "Select QtpQuoteSrNo from tQuotePur Where QtpQuoteSrNo='" + txtQuoteNo.Text.Trim().Replace("'", "''") + "' ";
                bool c;
                c = GeneralClass.DataCheck(txt);
                if (c)
                    throw new Exception("This Quotation No. already exists");
            }
            // CodeParty has already been resolved from the ledger by SAVE before this runs, so an
            // empty code here means the lookup produced nothing.
            if (txtParty.Text.Trim() == "" || CodeParty == "")
                throw new Exception("Party not Selected ");
            // A row count of 1 (only the entry row), or an empty first product cell, counts as no
            // products.
            if (dgv1.Rows.Count == 1 || dgv1.Rows[0].Cells[0].Value == null)
                throw new Exception("Product not Selected");
        }

        /// <summary>
        /// Saves only in new mode: it confirms with the user, checks the save permission, resolves
        /// names to codes, looks up the party's state to set Local or Central tax, rounds,
        /// validates, and then inserts everything in one transaction. Any exception is shown to the
        /// user and rolls back a transaction that is still live.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (!StatusCheck)
                {
                    DialogResult dlgResult = MessageBox.Show("Are you sure to Save Quotation ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws unless exactly one permission row matches this form's
                            // Name, so a missing or doubled entry blocks non-admin users through
                            // the catch.
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Codes are reset on every save so values from an earlier quotation cannot
                        // leak in; "NA" marks no tax or excise, while the other codes stay empty
                        // when nothing is chosen.
                        TaxCode = "NA";
                        ExciseCode = "NA";
                        FreightCode = "";
                        OtherCode = "";
                        MiscCode = "";
                        TptCode = "";
                        if (cbTax.SelectedIndex > 0)
                            TaxCode = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();

                        if (cbExcise.SelectedIndex > 0)
                            ExciseCode = dtExcise.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();

                        if (cbFreight.Text.Trim() != "")
                            FreightCode = dtLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();

                        if (cbOther.Text.Trim() != "")
                            OtherCode = dtLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"]).First().ToString();

                        if (cbMisc.Text.Trim() != "")
                            MiscCode = dtLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"]).First().ToString();

                        if (cbTransporter.Text.Trim() != "")
                            TptCode = dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"]).First().ToString();

                        // Builds a year-month-day string with no zero padding, so month 3 comes
                        // out as "3", not "03".
                        QuoteDate = dtpQuote.Value.Year + "-" + dtpQuote.Value.Month + "-" + dtpQuote.Value.Day;
                        RefDate = dtpRef.Value.Year + "-" + dtpRef.Value.Month + "-" + dtpRef.Value.Day;
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtPartyLedger = GeneralClass.SelectionQuery(SQL);
                        // Only the first matching ledger row is used. A party whose state number
                        // is NULL is refused, because the state decides the tax type.
                        if (dtPartyLedger.Rows.Count > 0 && dtPartyLedger.Rows[0][0].ToString() != "")
                        {
                            CodeParty = dtPartyLedger.Rows[0][0].ToString();
                            if (!(dtPartyLedger.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(dtPartyLedger.Rows[0]["SttNo"]);
                            else throw new Exception("Please Select State In Ledger of " + txtParty.Text);
                        }
                        else
                            throw new Exception("Select Party Properly");

                        TaxType = "Local";
                        // Tax type is Local when the party's state number equals the main
                        // company's, and Central otherwise.
                        if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                            TaxType = "Local";
                        else
                            TaxType = "Central";
                        // Rounding runs before the inserts so that txtGrand and txtRound hold
                        // their final values when the header parameters are read.
                        AutoRound();
                        Validations();
                        // Nulling the transaction before BeginTransaction keeps the catch block
                        // from acting on a transaction object left over from an earlier save.
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand com;
                        com = new OleDbCommand();
                        com.Connection = GeneralClass.con;
                        com.Transaction = OlTrSave;

                        // Same label test as elsewhere: the sale header writes tQuoteSale tables
                        // and every other header writes tQuotePur tables.
                        if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                            SaveQuoteSaleWithDetail();
                        else
                            SaveQuotePurWithDetail();

                        // Commit happens only after the header and every detail insert have
                        // succeeded; the form is then reset for the next quotation.
                        OlTrSave.Commit();
                        MessageBox.Show(" Quotation Saved ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        RefreshForm();
                    }
                }
                else
                    throw new Exception("Running in Modify Mode");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After a commit or rollback an OleDbTransaction's Connection is null, so this
                // rolls back only a transaction that is still open.
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, so values must be passed in the table's column
        /// order. Nulls become empty strings, and the parameter list is cleared first so one
        /// command can be reused for each row.
        /// </summary>
        private void SetParameters(OleDbCommand com, params object[] values)
        {
            com.Parameters.Clear();
            foreach (object value in values)
                com.Parameters.AddWithValue("?", value ?? "");
        }

        /// <summary>
        /// Runs inside SAVE's open transaction, so a failing header or line insert rolls back the
        /// whole quotation. The INSERT names no columns, so the order of values must match the
        /// tQuoteSale column order exactly.
        /// </summary>
        private void SaveQuoteSaleWithDetail()
        {
            OleDbCommand com;
            com = new OleDbCommand();
            com.Connection = GeneralClass.con;
            com.Transaction = OlTrSave;
            SQL = " Insert into tQuoteSale values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";
            com.CommandText = SQL;
            SetParameters(com, GeneralClass.CompID, txtSno.Text.Trim(), txtQuoteNo.Text, QuoteDate, txtRefNo.Text,
                            RefDate, CodeParty, txtWayBill.Text, TptCode, txtTerms.Text, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text,
                            txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode,
                            cbExcise.Text.Trim(), cbTax.Text.Trim(), GeneralClass.FnYrCode, txtTerms2.Text, txtFreightTerms.Text, txtDeleveryTerms.Text, txtValidityTerms.Text, txtPayDays.Text, txtExciseTerms.Text, TaxType);
            com.ExecuteNonQuery();
            // Rows with an empty product cell are skipped. A null in any cell that gets ToString()
            // throws and rolls the quotation back.
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    CompMfgCode = "";
                    // The manufacturer name in cell 19 is turned into a code through dtCompanyMfg;
                    // a name not in that table makes First throw.
                    if (dgv1.Rows[i].Cells[19].Value.ToString().Trim() != "")
                        CompMfgCode = dtCompanyMfg.AsEnumerable().Where(r => r["CompanyMfg"].ToString() == dgv1.Rows[i].Cells[19].Value.ToString().Trim()).Select(d => d["ComMfgCode"].ToString()).First();
                    SQL = " Insert into tQuoteSaleDetail values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    com.CommandText = SQL;
                    // Each line is linked to its header by company ID and quote number; cell 4 is
                    // passed twice, once raw and once as a trimmed string.
                    SetParameters(com, GeneralClass.CompID, txtQuoteNo.Text, dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[14].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[4].Value, dgv1.Rows[i].Cells[5].Value, dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[7].Value, dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[18].Value.ToString(), dgv1.Rows[i].Cells[13].Value,
                        dgv1.Rows[i].Cells[17].Value.ToString().Trim(), dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[15].Value.ToString().Trim(), dgv1.Rows[i].Cells[16].Value.ToString().Trim(), dgv1.Rows[i].Cells[4].Value.ToString().Trim(), GeneralClass.FnYrCode, CompMfgCode);
                    com.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Same header-then-lines steps and parameter layout as the sale path, written to tQuotePur
        /// and tQuotePurDetail.
        /// </summary>
        private void SaveQuotePurWithDetail()
        {
            OleDbCommand com;
            com = new OleDbCommand();
            com.Connection = GeneralClass.con;
            com.Transaction = OlTrSave;
            SQL = " Insert into tQuotePur values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,? )";
            com.CommandText = SQL;
            SetParameters(com, GeneralClass.CompID, txtSno.Text.Trim(), txtQuoteNo.Text, QuoteDate, txtRefNo.Text,
                            RefDate, CodeParty, txtWayBill.Text, TptCode, txtTerms.Text, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text,
                            txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode,
                            cbExcise.Text.Trim(), cbTax.Text.Trim(), GeneralClass.FnYrCode, txtTerms2.Text, txtFreightTerms.Text, txtDeleveryTerms.Text, txtValidityTerms.Text, txtPayDays.Text, txtExciseTerms.Text, TaxType);
            com.ExecuteNonQuery();
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    CompMfgCode = "";
                    if (dgv1.Rows[i].Cells[19].Value.ToString().Trim() != "")
                        CompMfgCode = dtCompanyMfg.AsEnumerable().Where(r => r["CompanyMfg"].ToString() == dgv1.Rows[i].Cells[19].Value.ToString().Trim()).Select(d => d["ComMfgCode"].ToString()).First();
                    SQL = " Insert into tQuotePurDetail values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    com.CommandText = SQL;
                    SetParameters(com, GeneralClass.CompID, txtQuoteNo.Text, dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[14].Value.ToString().Trim(),
                        dgv1.Rows[i].Cells[4].Value, dgv1.Rows[i].Cells[5].Value, dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[7].Value, dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value, dgv1.Rows[i].Cells[18].Value.ToString(), dgv1.Rows[i].Cells[13].Value,
                        dgv1.Rows[i].Cells[17].Value.ToString().Trim(), dgv1.Rows[i].Cells[11].Value, dgv1.Rows[i].Cells[15].Value.ToString().Trim(), dgv1.Rows[i].Cells[16].Value.ToString().Trim(), dgv1.Rows[i].Cells[4].Value.ToString().Trim(), GeneralClass.FnYrCode, CompMfgCode);
                    com.ExecuteNonQuery();

                }
            }
        }
    }
}
