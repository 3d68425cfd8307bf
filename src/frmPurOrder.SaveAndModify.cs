/*
 * Saves a new purchase order and starts the update of an existing one from the form's fields and
 * item grid. SAVE checks the mode, asks for confirmation and checks the user's rights. It then
 * reads the party's ledger row, resolves codes through ValidationsWithCodeGen and picks a Local or
 * Central tax type. Inside one OleDb transaction it writes a header row to tPurOrder, a row to
 * tPurOrderDetail for each filled grid row, and tax and excise rows through SaveTaxExc, then
 * commits. MODIFY runs the rights and day-limit checks and the same code resolution, then calls
 * UpdateData. The steps share the TaxCode, ExciseCode, SQL and OlTrSave fields, so the order of
 * calls matters.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form, ICommon
    {
        /// <summary>
        /// Turns the combo selections into codes from the loaded master tables. Index 0 of the tax
        /// and excise combos means none and gives "NA". First() throws when no master row has the
        /// shown text, and the caller's catch then shows that message. The date check runs last, so
        /// the codes are already assigned when it throws.
        /// </summary>
        private void ValidationsWithCodeGen()
        {

            if (cbTax.SelectedIndex > 0)
                TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).
                Select(d => d["TaxCode"].ToString()).First();
            else
                TaxCode = "NA";

            if (cbExcise.SelectedIndex > 0)
                ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).
                Select(d => d["ExcCode"].ToString()).First();
            else
                ExciseCode = "NA";


            // Blank text leaves FreightCode, and likewise OtherCode, MiscCode and TptCode below,
            // at whatever value the field already held; nothing here resets them.
            if (cbFreight.Text.Trim() != "")
                FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() ==
              cbFreight.Text).Select(d => d["LdgCode"].ToString()).First();

            if (cbOther.Text.Trim() != "")
                OtherCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() ==
                    cbOther.Text).Select(d => d["LdgCode"].ToString()).First();

            if (cbMisc.Text.Trim() != "")
                MiscCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() ==
                    cbMisc.Text).Select(d => d["LdgCode"].ToString()).First();

            if (cbTransporter.Text.Trim() != "")
                TptCode = dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() ==
              cbTransporter.Text).Select(d => d["TptCode"].ToString()).First();

            // Both ends of the range are allowed; only dates strictly before the start or after
            // the end are refused.
            if (dtpOrderDate.Value < GeneralClass.FinYrSt || dtpOrderDate.Value > GeneralClass.FinyrEnd)
                throw new Exception("Order Date is Out of Financial Year ! Can't Save !!");

        }

        private static void SetParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value ?? string.Empty);
        }

        public void SAVE()
        {
            try
            {
                // StatusCheck false is new-entry mode; in modify mode only the warning below is
                // shown.
                if (StatusCheck == false)
                {                    
                    DialogResult dlgres = MessageBox.Show("Are you sure to SAVE PURCHASE ORDER ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.Yes)
                    {
                        DataRow dr = null;
                        // The comparison is trimmed and case-insensitive, so "admin " also skips
                        // the rights check.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                // Single throws on zero matches and on more than one; both cases
                                // are reported as rights not set.
                                dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            }
                            catch (Exception)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            if (Convert.ToBoolean(dr["OpSave"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Single quotes in the party name are doubled so the text stays inside the
                        // SQL string literal. The left join keeps the ledger row even when it has
                        // no matching state.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger " +
                            "Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtpart = GeneralClass.SelectionQuery(SQL);
                        // The first column (LdgCode) must be non-empty. A null SttNo or CrDays
                        // makes Convert.ToInt32 throw, and the outer catch shows that error.
                        if (dtpart.Rows.Count > 0 && dtpart.Rows[0][0].ToString() != "")
                        {
                            CodeParty = dtpart.Rows[0][0].ToString();
                            dday = Convert.ToInt32(dtpart.Rows[0][1]);
                            BalType = dtpart.Rows[0][2].ToString();
                            StateNo = Convert.ToInt32(dtpart.Rows[0]["SttNo"]);
                            LedgerGstType = dtpart.Rows[0]["LdgGstType"].ToString();

                            // COMPOSITION is folded into REGISTERED; every other value, blank
                            // included, becomes UNREGISTERED.
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";

                        }
                        else
                            throw new Exception("Select Party Properly");


                        // Runs only after the party lookup succeeded, so a bad party stops the
                        // save before any code is resolved.
                        ValidationsWithCodeGen();

                        //-------------GST Type---------------                                                
                        string vtxt = "VAT";
                        string Gsttype = "";
                        // Under the VAT pattern the tax name decides. "VAT 5%" starts with "VAT"
                        // and gives Local; "CST 2%" gives Central. Substring(0, 3) throws when the
                        // text is shorter than three characters.
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // In PROD mode the first grid row's DcTax cell decides for the
                                // whole order.
                                if (dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 3).CompareTo(vtxt) == 0)
                                    Gsttype = "Local";
                                else
                                    Gsttype = "Central";
                            }
                            else
                            {
                                if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(vtxt) == 0)
                                    Gsttype = "Local";
                                else
                                    Gsttype = "Central";
                            }
                        }
                        else
                        {
                            // Outside the VAT pattern the state decides. A company state number of
                            // 24 and a party SttNo of 24 gives Local; any other number gives
                            // Central.
                            if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                                Gsttype = "Local";
                            else
                                Gsttype = "Central";

                        }
                        
                        // Default series name, replaced by the combo text only when multiple
                        // series are enabled.
                        string seriesName = "Purchase Order";
                        if (GeneralClass.MultiSeriesInPurOrderReqrd)
                            seriesName = cbSeries.Text;

                        // Rounding runs before the totals are read into the header insert, so the
                        // rounded values are the ones stored.
                        if (GeneralClass.SaleBillAutoRound == "True")
                            AutoRound();

                        // Needs a party name, more than one grid row and a value in the first cell
                        // of the first row; otherwise nothing is written.
                        if (txtParty.Text != "" && dgv1.Rows.Count > 1 && dgv1.Rows[0].Cells[0].Value != null)
                        {
                           
                                try
                                {
                                    OlTrSave = null;
                                    // Every insert below, including those in SaveTaxExc, runs on
                                    // this one transaction, so a failure anywhere rolls back the
                                    // header too.
                                    OlTrSave = GeneralClass.con.BeginTransaction();
                                    OleDbCommand cmd = new OleDbCommand();
                                    cmd.Connection = GeneralClass.con;
                                    cmd.Transaction = OlTrSave;

                                    // No column list is given, so the 37 placeholders map to
                                    // tPurOrder's columns in table order and the 37 values below
                                    // must match them one for one.
                                    SQL = " Insert into tPurOrder values (" +
                                        "?,?,?,?,?,?,?,?,?,?," +
                                        "?,?,?,?,?,?,?,?,?,?," +
                                        "?,?,?,?,?,?,?,?,?,?," +
                                        "?,?,?,?,?,?,?) ";

                                    cmd.CommandText = SQL;
                                    // Dates go in as "yyyy-MM-dd" strings. Amount and terms fields
                                    // go in as the raw textbox text.
                                    SetParameters(cmd,
                                        GeneralClass.CompID, txtSno.Text.Trim(), txtOrderNo.Text,
                                        dtpOrderDate.Value.ToString("yyyy-MM-dd"), txtQuotNo.Text,
                                        dtpQuotDate.Value.ToString("yyyy-MM-dd"), CodeParty, txtWayBill.Text,
                                        TptCode, txtTerms.Text, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text,
                                        txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text,
                                        txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode,
                                        OtherCode, MiscCode, cbExcise.Text, cbTax.Text, GeneralClass.FnYrCode,
                                        txtTerms2.Text, txtFreightTerms.Text, txtDeleveryTerms.Text, txtValidityTerms.Text,
                                        txtPayDays.Text, txtExciseTerms.Text, Gsttype, seriesName);
                                    cmd.ExecuteNonQuery();

                                    // The header codes are kept here because the detail loop
                                    // overwrites the shared TaxCode and ExciseCode fields for each
                                    // row.
                                    string hdrTaxCode = TaxCode;
                                    string hdrExciseCode = ExciseCode;
                                    for (int i = 0; i < dgv1.Rows.Count; i++)
                                    {
                                        // Rows whose first cell is empty, such as the grid's blank
                                        // entry row, are skipped.
                                        if (dgv1.Rows[i].Cells[0].Value != null)
                                        {
                                            CompMfgCode = "";
                                            // The lookup returns the same code it matched, so it
                                            // only confirms the code exists; First() throws if it
                                            // doesn't, and the whole save rolls back.
                                            if (dgv1.Rows[i].Cells[17].Value.ToString().Trim() != "")
                                                 CompMfgCode = dtCompanyMfg.AsEnumerable().Where(r => r["ComMfgCode"].ToString() == dgv1.Rows[i].Cells[17].Value.ToString().Trim()).Select(d => d["ComMfgCode"].ToString()).First();

                                            // In PROD mode each row carries its own tax (DcTax
                                            // column) and excise (column 12) names, which are
                                            // turned into codes; otherwise every row stores "NA".
                                            if (GeneralClass.CompTaxType == "PROD")
                                            {
                                                TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgv1.Rows[i].Cells["DcTax"].Value.ToString().Trim()).Select(d => d["TaxCode"].ToString()).First();
                                                ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == dgv1.Rows[i].Cells[12].Value.ToString().Trim()).Select(d => d["ExcCode"].ToString()).First();
                                            }
                                            else
                                            {
                                                TaxCode = "NA";
                                                ExciseCode = "NA";
                                            }                                            
                                            // 21 placeholders matched by 21 values. Cell 4 is sent
                                            // twice, and a literal 0 fills the twelfth position.
                                            SQL = " Insert into tPurOrderDetail values (" +
                                                "?,?,?,?,?,?,?,?,?,?," +
                                                "?,?,?,?,?,?,?,?,?,?," +
                                                "?)";

                                            cmd.CommandText = SQL;
                                            SetParameters(cmd,
                                                GeneralClass.CompID, txtOrderNo.Text,
                                                dgv1.Rows[i].Cells[0].Value, dgv1.Rows[i].Cells[14].Value.ToString().Trim(),
                                                dgv1.Rows[i].Cells[4].Value, dgv1.Rows[i].Cells[5].Value,
                                                dgv1.Rows[i].Cells[6].Value, dgv1.Rows[i].Cells[7].Value,
                                                dgv1.Rows[i].Cells[8].Value, dgv1.Rows[i].Cells[9].Value,
                                                ExciseCode, 0, TaxCode, dgv1.Rows[i].Cells["DcTaxAmt"].Value,
                                                dgv1.Rows[i].Cells[15].Value.ToString().Trim(),
                                                dgv1.Rows[i].Cells[16].Value.ToString().Trim(), dgv1.Rows[i].Cells[4].Value,
                                                GeneralClass.FnYrCode, CompMfgCode, dgv1.Rows[i].Cells[18].Value, dgv1.Rows[i].Cells[19].Value);
                                            cmd.ExecuteNonQuery();

                                        }
                                    }

                                    // Outside PROD the header codes are restored for SaveTaxExc,
                                    // which writes them; in PROD, SaveTaxExc looks up its own
                                    // codes from the summary grids.
                                    if (GeneralClass.CompTaxType != "PROD")
                                    {
                                        TaxCode = hdrTaxCode;
                                        ExciseCode = hdrExciseCode;
                                    }
                                    // Must run before Commit: its inserts use OlTrSave, and a
                                    // throw in it rolls back the header and detail rows too.
                                    SaveTaxExc();

                                    OlTrSave.Commit();

                                    // The print prompt runs after Commit; a failure while printing
                                    // still reaches the catch below, which rolls back only a
                                    // transaction that is still open.
                                    DialogResult dlgres1 = MessageBox.Show("Purchase Order Saved Successfully !!! \n\n Do you want to take PRINT ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dlgres1 == DialogResult.Yes)
                                    {                                       
                                        // With print details on, the order number is stored for
                                        // the report and the format panel is shown; the form isn't
                                        // reset in this branch. Otherwise the order prints at once
                                        // and the form is reset.
                                        if (GeneralClass.AskPrintDetailReqrd == "True")
                                        {
                                            //------GENERAL REPORT VARIABLE
                                            GeneralClass.repvar = txtOrderNo.Text;

                                            panelPrint.Visible = true;
                                            cbPrintFormat.SelectedIndex = 0;
                                            cbPrintFormat.Focus();
                                        }
                                        else
                                        {
                                            PRINT();
                                            ResetForm();
                                        }
                                    }
                                    else
                                        ResetForm();
                                    
                                }
                                catch (Exception lexp)
                                {
                                    MessageBox.Show(lexp.Message);
                                    // The message is shown first and Rollback comes after it, and
                                    // only while the transaction is still open.
                                    if (OlTrSave.Connection != null) OlTrSave.Rollback();
                                }
                            
                        }
                        else
                            MessageBox.Show("Party / Product not Selected", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception lexp)
            {               
                // Catches failures from the checks before the transaction: rights, party lookup,
                // code lookups and the date range.
                MessageBox.Show(lexp.Message, "Error in Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes the tax and excise summary rows for the order into tTaxPo and tExcPo. It uses
        /// OlTrSave, so it must be called after SAVE has begun that transaction and before the
        /// commit. In PROD mode it writes one row per summary-grid line. Otherwise it writes at
        /// most one row to each table, and only when a tax is selected.
        /// </summary>
        private void SaveTaxExc()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            if (GeneralClass.CompTaxType == "PROD")
            {
                //-------------------Tax----------------------------
                for (int i = 0; i < dgvTaxDetails.RowCount - 1; i++)
                {
                    // RowCount - 1 leaves out the grid's last row. The loop index i is stored as
                    // the row's serial, and cells 1 and 2 fill the fifth and sixth columns.
                    TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["TaxCode"]).First().ToString();

                    SQL = " Insert into tTaxPo values (?,?,?,?,?,?,?)";

                    cmd.CommandText = SQL;
                    SetParameters(cmd, GeneralClass.CompID, txtOrderNo.Text.Trim(), i, TaxCode,
                        dgvTaxDetails.Rows[i].Cells[1].Value, dgvTaxDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
                //---------------------------Excise--------------------
                for (int i = 0; i < dgvExciseDetails.RowCount - 1; i++)
                {
                    // Same pattern for excise: name to ExcCode, index as serial, cells 1 and 2 as
                    // the stored values.
                    ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == dgvExciseDetails.Rows[i].Cells[0].Value.ToString()).Select(p => p["ExcCode"]).First().ToString();

                    SQL = " Insert into tExcPo values (?,?,?,?,?,?,?)";

                    cmd.CommandText = SQL;
                    SetParameters(cmd, GeneralClass.CompID, txtOrderNo.Text.Trim(), i, ExciseCode,
                        dgvExciseDetails.Rows[i].Cells[1].Value, dgvExciseDetails.Rows[i].Cells[2].Value, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }

            }
            else
            {
                // The block runs only when a tax is selected. The excise lookups inside it still
                // need cbExcise's text to match an excise master row, or First() throws.
                if (cbTax.SelectedIndex > 0)
                {
                    string AssValue = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Amount"]).First().ToString();
                    string TaxPer = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["Tax"]).First().ToString();

                    // Assessable value is total plus other charges minus bill discount; for
                    // example 1000 + 50 - 30 = 1020. Empty or non-numeric text makes
                    // Convert.ToDecimal throw, which rolls back the save.
                    decimal AmtAssValue = Convert.ToDecimal(txtTotalAmount.Text) + (Convert.ToDecimal(txtOther.Text) - Convert.ToDecimal(txtDiscountBill.Text));
                    decimal bvatamt = 0;
                    decimal ctaxamount = 0;
                    bvatamt = AmtAssValue;
                    ctaxamount = Convert.ToDecimal(txtTax.Text);

                    string ExciseValue = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExciseAmount"]).First().ToString();
                    string CessValue = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["CessAmount"]).First().ToString();
                    string HeCessValue = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["HECessAmount"]).First().ToString();
                    string ExciseVal = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcisePer"]).First().ToString();

                    decimal ExAmt = 0;
                    // With ExcisePer 12 and a total of 1000, ExAmt is 120, CessAmt 2.4 and
                    // HeCessAmt 1.2. For the Tyre subtype, ExAmt is taken from the excise textbox
                    // instead.
                    if (GeneralClass.CompSubType != "Tyre")
                        ExAmt = ((Convert.ToDecimal(txtTotalAmount.Text) * Convert.ToDecimal(ExciseVal)) / 100);
                    else
                        ExAmt = Convert.ToDecimal(txtExcise.Text);

                    decimal CessAmt = ((ExAmt * 2) / 100);
                    decimal HeCessAmt = ((ExAmt * 1) / 100);

                    SQL = " Insert into tTaxPo values (?,?,?,?,?,?,? ) ";

                    cmd.CommandText = SQL;
                    // A single tax row with serial 0: it stores the header TaxCode restored by
                    // SAVE, the assessable value and the tax textbox amount.
                    SetParameters(cmd, GeneralClass.CompID, txtOrderNo.Text.Trim(), 0, TaxCode,
                        AmtAssValue, txtTax.Text, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    SQL = " Insert into tExcPo values (?,?,?,?,?,?,?) ";                   

                    cmd.CommandText = SQL;
                    // The excise row reuses the same assessable value as its base, with the amount
                    // from the excise textbox.
                    SetParameters(cmd, GeneralClass.CompID, txtOrderNo.Text.Trim(), 0, ExciseCode,
                        AmtAssValue, txtExcise.Text, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Runs the update checks in modify mode and then calls UpdateData. In new-entry mode it
        /// does nothing and shows no message. A non-admin needs OpModify rights and must be within
        /// OpModifyDays of the stored order date.
        /// </summary>
        public void MODIFY()
        {
            //---------------Code for Modify the Data----------------
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult dlgres = MessageBox.Show("Are you sure to Update PURCHASE ORDER ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dlgres == DialogResult.Yes)
                    {                        
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Unlike SAVE, a missing or duplicate rights row isn't rewrapped;
                            // Single's own exception message is shown.
                            DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(dr["OpModify"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");

                            int dtday = Convert.ToInt32(dr["OpModifyDays"]);
                            // The stored date is found by order number alone, with its quotes
                            // doubled.
                            DateTime Bdate = Convert.ToDateTime(GeneralClass.FindCode("Select PoOrderDate from tPurOrder Where PoOrderNo='" + txtOrderNo.Text.Replace("'", "''") + "' ", "tPurOrder"));
                            // With OpModifyDays 7, an order dated ten days ago gives Edays 10 > 7
                            // and is refused; exactly 7 days is still allowed.
                            int Edays = (DateTime.Now - Bdate).Days;
                            if (Edays > dtday)
                                throw new Exception(" Modification not allowed after " + dtday + " Day(s) From Entry Date ");

                        }

                        // Applies the same code resolution and financial-year date check as SAVE
                        // before anything is written.
                        ValidationsWithCodeGen();

                        if (GeneralClass.SaleBillAutoRound == "True")
                            AutoRound();

                        // Rounding runs before UpdateData, the same order SAVE uses for its
                        // inserts.
                        UpdateData();
                    }
                }
            }
            catch (Exception lexp)
            {                
                MessageBox.Show(lexp.Message, "Error in Modify", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
