/*
 * Saves a purchase return in one database transaction. SAVE confirms with the user and checks the
 * user's save right. It then resolves the combo selections and the party to codes and decides
 * whether tax is Local or Central. Next it begins OlTrSave on the shared GeneralClass.con and runs
 * either the invoice helpers or the challan helpers. It commits or rolls back, then opens dues
 * adjustment or printing. ProdWiseTaxSave posts tax and excise amounts to tPartyLedger and writes
 * the per-head summary rows. The challan variant writes only the summary rows. Both send every
 * statement through ExecuteInsert on a command bound to OlTrSave.
 */
#region NameSpace
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic;
#endregion
namespace DRATAVIO
{
    /// <summary>
    /// Form Name     : Purchase Return Data Entry Form
    /// Module        : Purchase
    /// Table Name    : tPurRet, tPurRetDetails, tTaxPurRet, tExcPurRet, mLedger, tPartyLedger, tAgentLedger
    /// </summary>
    /// <strong>Narration</strong>
    /// 
    /// Form Name       = PURCHASE RETURN DATA ENTRY FORM
    /// Module          = Purchase
    /// Table Name      = tPurRet, tPurRetDetails, tTaxPurRet, tExcPurRet, mLedger, tPartyLedger, tAgentLedger
    /// Procedures      = SelectionQuery, ComboFill, GridFill, UpdateFill_Textbox
    /// Events Used     = Top_Button , Bottom_Button , Next, Previuos, Add, Modify, Save, Cancel, Delete, Search, Close, Page_Load, Dms, dgv_KeyPress, GridFill 
    /// Progress        = we are able to Add Update Delete store in database
    #region coding
    public partial class frmPurReturnManual : Form, ICommon
    {

        #region "PROCEDURE TO SAVE"

        /// <summary>
        /// Entry point for saving. Every failure before the transaction starts (rights, lookups,
        /// party, tax-type checks) lands in the outer catch, so nothing is written. Failures inside
        /// the transaction are shown and rolled back by the inner catch.
        /// </summary>
        public void SAVE()
        {
            try
            {
                // When StatusCheck is true the form is in modify mode, and SAVE only shows a
                // warning and writes nothing.
                if (StatusCheck == false)
                {
                    DialogResult result1 = MessageBox.Show("Are you sure to Save PURCHASE RETURN ?", "Confirm Record for SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        DataRow UsRow;

                        // The ADMIN check trims and upper-cases the name first, so any casing of
                        // "admin" skips the rights lookup.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                // Single throws when the form has no rights row or more than one.
                                // Both cases are rethrown as the same "not set" message.
                                UsRow = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                         where r["FormName"].ToString() == this.Name
                                         select r).Single();
                            }
                            catch (Exception)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }

                            // OpSave is read with Convert.ToBoolean, so a DBNull value here throws
                            // and is reported through the outer catch.
                            if (Convert.ToBoolean(UsRow["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // DiscCalc and Validations run after the rights check and before any value
                        // is read for saving. An exception from either stops the save before a
                        // transaction exists.
                        DiscCalc();
                        Validations();

                        // Dates are built as year-month-day without zero padding, so single-digit
                        // months and days stay one digit. The helpers read these fields, DatePR
                        // for instance, inside the transaction.
                        this.DateInv = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        this.DatePR = dtpPurRetDate.Value.Year + "-" + dtpPurRetDate.Value.Month + "-" + dtpPurRetDate.Value.Day;
                        this.DateCh = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        this.DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

                        // First throws when the combo text matches no master row. An empty combo
                        // leaves the earlier field value untouched rather than clearing it.
                        if (cbTax.Text.Trim() != "") this.TaxCode  = (from r in dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text) select r["TaxCode"].ToString()).First();
                        if (cbExcise.Text.Trim() != "") this.ExciseCode   = (from r in dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text) select r["ExcCode"].ToString()).First();

                        // Freight, other and misc heads are all resolved against the same ledger
                        // table by party name.
                        if (cbFreight.Text.Trim() != "") this.FreightCode = (from r in dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text) select r["LdgCode"].ToString()).First();
                        if (cbOther.Text.Trim() != "") this.OtherCode     = (from r in dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text  ) select r["LdgCode"].ToString()).First();
                        if (cbMisc.Text.Trim() != "") this.MiscCode      = (from r in dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text   ) select r["LdgCode"].ToString()).First();

                        if (cbTransporter.Text.Trim() != "") this.CodeTpt      = (from r in dtTransporters.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text) select r["TptCode"].ToString()).First();


                        // The party name is quoted by doubling single quotes before being put into
                        // the SQL. The first returned row is used, and an empty LdgCode counts as
                        // no match.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable SqlTbl = GeneralClass.SelectionQuery(SQL);
                        if (SqlTbl.Rows.Count > 0 && SqlTbl.Rows[0][0].ToString() != "")
                        {
                            CodeParty = SqlTbl.Rows[0][0].ToString();
                            // Convert.ToInt32 throws if CrDays comes back as DBNull. A party with no
                            // matching state in the left join keeps StateNo, as picking it does.
                            dday = Convert.ToInt32(SqlTbl.Rows[0][1]);
                            BalType = SqlTbl.Rows[0][2].ToString();
                            if (!(SqlTbl.Rows[0]["SttNo"] is DBNull)) StateNo = Convert.ToInt32(SqlTbl.Rows[0]["SttNo"]);
                            LedgerGstType = SqlTbl.Rows[0]["LdgGstType"].ToString();
                            // Composition parties are treated as registered. Any other value,
                            // including an empty one, becomes UNREGISTERED.
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";
                        }
                        else
                            throw new Exception("Select Party Properly");
                        string chkTaxTy;
                        chkTaxTy = "VAT";
                        // Under the VAT pattern the tax type comes from the tax name's first three
                        // letters. Under any other pattern it comes from comparing the company's
                        // state with the party's state.
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {

                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // In product-wise mode the first grid row's DcTax decides for the
                                // whole bill. Substring throws if that value is shorter than three
                                // characters.
                                if (dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 3).CompareTo(chkTaxTy) == 0)
                                    TaxType = "Local";
                                else
                                    TaxType = "Central";
                            }
                            else
                            {
                                // In bill-wise mode the tax combo text decides. For example, a
                                // name starting "VAT" gives Local and anything else gives Central.
                                if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(chkTaxTy) == 0)
                                    TaxType = "Local";
                                else
                                    TaxType = "Central";
                            }
                        }
                        else
                        {
                            // StateNo keeps its earlier value when the party has no state, so the
                            // comparison then uses that older value.
                            if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                                TaxType = "Local";
                            else
                                TaxType = "Central";
                        }

                        try
                        {
                            // OlTrSave is the form field every helper attaches its commands to, so
                            // it must be started before any helper runs.
                            OlTrSave = null;
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            OleDbCommand cmd;
                            cmd = new OleDbCommand();
                            cmd.Connection = GeneralClass.con;
                            cmd.Transaction = OlTrSave;
                            // Index 0 of cbPurcType takes the invoice path, with header, details,
                            // ledgers and tax. Any other index takes the challan path, which posts
                            // no ledgers.
                            if (cbPurcType.SelectedIndex == 0)
                            {
                                SavePurRetAndDetails();
                                SavePurRetDetails();
                                SaveLedgers();
                                // The tax writer is picked by pattern and mode: VAT with PROD goes
                                // to ProdWiseTaxSave, other VAT cases to BillWiseTaxSave, and
                                // non-VAT patterns to SaveTaxExcGST.
                                if (GeneralClass.TaxPattern == "VAT")
                                {
                                    if (GeneralClass.CompTaxType == "PROD") ProdWiseTaxSave(); else BillWiseTaxSave();
                                }
                                else SaveTaxExcGST();
                            }
                            else
                            {
                                SavePurRetChallan();
                                SavePurRetChallanDetails();
                                if (GeneralClass.CompTaxType == "PROD") SaveProdWiseTaxExcChallan();
                            }

                            // Commit runs only while DataSaved is false. Setting it to true
                            // afterwards is what lets the post-save steps below run.
                            if (DataSaved == false)
                            {
                                OlTrSave.Commit();
                                DataSaved = true;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rollback undoes every statement the helpers ran on OlTrSave.
                            // DataSaved stays false, so no post-save UI follows.
                            MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();
                        }


                        if (DataSaved == true)
                        {
                            // Bill-by-bill parties get the dues adjustment panel instead of the
                            // print or confirmation path. FormReset is not called on this branch.
                            if (BalType.CompareTo("Bill By Bill") == 0)
                            {
                                pnlDuesAdjustment.Visible = true;
                                dgvDueAdjustList.Rows.Add();
                                dgvDueAdjustList.Focus();
                                DataGridViewComboBoxCell c1 = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                                // The first adjustment row's combo defaults to its first item.
                                // Amtt carries the grand total into the adjustment.
                                c1.Value = c1.Items[0].ToString();
                                Amtt = Convert.ToDecimal(txtGrand.Text);
                            }
                            else
                            {
                                if (GeneralClass.AskForPrintAfterPurchaseSaveReqrd == true)
                                {
                                    // AskPrintDetailReqrd is compared as the string "True". Any
                                    // other value prints directly and resets the form.
                                    if (GeneralClass.AskPrintDetailReqrd == "True")
                                    {
                                        GeneralClass.repvar = txtPurRetNo.Text;
                                        panelPrint.Visible = true;
                                        cbPrintFormat.SelectedIndex = 0;
                                        cbPrintFormat.Focus();
                                    }
                                    else
                                    {
                                        PRINT();
                                        FormReset();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    FormReset();
                                }
                            }
                        }
                    }
                }
                else MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error in Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Product-wise VAT posting for an invoice return. It runs inside OlTrSave after the
        /// header, details and ledgers are saved. The local TaxCode and ExciseCode hide the form
        /// fields of the same names.
        /// </summary>
        private void ProdWiseTaxSave()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            string PurRetNo = txtPurRetNo.Text;
            string InwardNo = txtInwardNo.Text;

            string TaxCode, TaxName;
            // The loop stops one short of RowCount, so the tax grid's last row is never posted.
            for (int i = 0; i < (int)(dgvTaxDetails.RowCount - 1); i++)
            {
                // Rows with no taxable amount are skipped. A null cell converts to 0, while a
                // DBNull cell would throw and roll back the save.
                if (Convert.ToSingle(dgvTaxDetails.Rows[i].Cells[1].Value) > 0)
                {
                    // In the tax grid, cell 0 holds the tax name, cell 1 the taxable amount and
                    // cell 2 the tax amount; the name finds the tax head in dtTaxMasters.
                    TaxCode = (from d in dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("TaxName") == this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("Amount")).First().ToString();
                    TaxName = (from d in dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("TaxName") == this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("Tax")).First().ToString();

                    // Each tax row gives two postings. The taxable amount goes to the master's
                    // Amount value and the tax amount to its Tax value.
                    AcTranType = "Pur/Ret Amount";
                    // OleDb binds the question marks by position. The values passed must follow
                    // them in order: transaction type, head, return number, inward number, return
                    // number, amount.
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DatePR + "'," + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteInsert(cmd, SQL, AcTranType, TaxCode, PurRetNo.Trim(), InwardNo.Trim(), PurRetNo.Trim(), Convert.ToDecimal(this.dgvTaxDetails.Rows[i].Cells[1].Value));


                    AcTranType = "Pur/Ret Tax";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + DatePR + "', " + 0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteInsert(cmd, SQL, AcTranType, TaxName, PurRetNo.Trim(), InwardNo.Trim(), PurRetNo.Trim(), Convert.ToDecimal(this.dgvTaxDetails.Rows[i].Cells[2].Value));
                }
            }


            string ExciseCode, CessName, HeCessName;
            string Excise_CessPerc, Excise_Amt, Excise_CessAmt, Excise_HeCessAmt;
            // This loop runs to RowCount itself, so it also reaches the excise grid's last row.
            // Such a row is posted only if its amount converts above 0.
            for (int i = 0; i < (int)(dgvExciseDetails.RowCount - 0); i++)
            {
                if (Convert.ToSingle(dgvExciseDetails.Rows[i].Cells[1].Value) > 0)
                {

                    // Each master column read here (excise, cess and HE cess heads, and the rate)
                    // repeats the lookup by excise name. First throws if the name is not in
                    // dtExcMasters.
                    ExciseCode = (from d in dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseName") == this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("ExciseAmount")).First().ToString();
                    CessName = (from d in dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseName") == this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("CessAmount")).First().ToString();
                    HeCessName = (from d in dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseName") == this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("HECessAmount")).First().ToString();
                    Excise_CessPerc = (from d in dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseName") == this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("ExcisePer")).First().ToString();

                    // Amounts are recomputed from the rate, not read from grid cell 2. For
                    // example, 1000 taxable at ExcisePer 12 gives an excise of 120, a cess of 2%
                    // (2.4) and an HE cess of 1% (1.2).
                    Excise_Amt = (Convert.ToDecimal(dgvExciseDetails.Rows[i].Cells[1].Value.ToString().Trim()) * Convert.ToDecimal(Excise_CessPerc) / (decimal)100).ToString();
                    Excise_CessAmt = (Convert.ToDecimal(Excise_Amt) * 2 / (decimal)100).ToString();
                    Excise_HeCessAmt = (Convert.ToDecimal(Excise_Amt) * 1 / (decimal)100).ToString();

                    // The excise name and a trailing space go into the transaction type, so each
                    // excise head's postings carry different text.
                    AcTranType = "Pur/Ret Excise " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + this.DatePR + "', " + 0 + "," + 0 + ",?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteInsert(cmd, SQL, AcTranType, ExciseCode, PurRetNo.Trim(), InwardNo.Trim(), PurRetNo.Trim(), Convert.ToDecimal(Excise_Amt));

                    AcTranType = "Pur/Ret Cess on " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + this.DatePR + "', " + 0 + "," + 0 + ",?," + 0 + ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteInsert(cmd, SQL, AcTranType, CessName, PurRetNo.Trim(), InwardNo.Trim(), PurRetNo.Trim(), Convert.ToDecimal(Excise_CessAmt));

                    AcTranType = "Pur/Ret HE Cess on " + this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim() + " ";
                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "',?,?,?,?,?,'" + this.DatePR + "', " + 0 + "," + 0 + ",?," + 0 +  ",'" + GeneralClass.FnYrCode + "') ";
                    ExecuteInsert(cmd, SQL, AcTranType, HeCessName, PurRetNo, InwardNo.Trim(), PurRetNo.Trim(), Convert.ToDecimal(Excise_HeCessAmt));

                }
            }

            // Summary rows are written for every tax row except the last, including zero-amount
            // rows. The loop index i is stored as the serial, starting at 0.
            for (int i = 0; i < (int)(dgvTaxDetails.RowCount - 1); i++)
            {
                string TaxCd = (from d in dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("TaxName") == this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("TaxCode")).First().ToString();
                // Company and financial year go into the SQL text. The return number, code,
                // taxable amount and tax amount are bound in that order.
                SQL = " Insert into tTaxPurRet values ('" + GeneralClass.CompID + "',?," + i + ", ?,?, ?,'" + GeneralClass.FnYrCode + "')";
                ExecuteInsert(cmd, SQL, PurRetNo.Trim(), TaxCd, Convert.ToDecimal(this.dgvTaxDetails.Rows[i].Cells[1].Value), Convert.ToDecimal(this.dgvTaxDetails.Rows[i].Cells[2].Value));
            }

            // Unlike the posting loop above, this one stops before the excise grid's last row.
            for (int i = 0; i < (int)(dgvExciseDetails.RowCount - 1); i++)
            {                
                string ExcCd = (from d in dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseName") == this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("ExcCode")).First().ToString();
                SQL = " Insert into tExcPurRet values ('" + GeneralClass.CompID + "',?," + i + ", ?,?, ?,'" + GeneralClass.FnYrCode + "')";
                ExecuteInsert(cmd, SQL, PurRetNo.Trim(), ExcCd, Convert.ToDecimal(this.dgvExciseDetails.Rows[i].Cells[1].Value), Convert.ToDecimal(this.dgvExciseDetails.Rows[i].Cells[2].Value));
            }

        }


        /// <summary>
        /// Reuses one command for many statements. Clearing the parameters first stops values from
        /// the previous insert being bound again. Because the command keeps its connection and
        /// OlTrSave, each insert stays inside the same transaction.
        /// </summary>
        private void ExecuteInsert(OleDbCommand cmd, string sql, params object[] values)
        {
            cmd.Parameters.Clear();
            cmd.CommandText = sql;
            // Every parameter is named "?" because OleDb matches them by position. The order of
            // values must equal the order of the question marks in sql.
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value);
            cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Challan-path counterpart, called only in PROD mode. It writes tax and excise summary
        /// rows into the challan tables, posts nothing to tPartyLedger and needs OlTrSave already
        /// started.
        /// </summary>
        private void SaveProdWiseTaxExcChallan()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            string PurRetNo = txtPurRetNo.Text;

            string TaxCode;

            // As in the invoice path, the grid's last row is left out and zero-amount rows are
            // still written, with i as the serial.
            for (int i = 0; i < (int)(dgvTaxDetails.RowCount - 1); i++)
            {
                TaxCode = (from d in dtTaxMasters.AsEnumerable().Where(d => d.Field<string>("TaxName") == this.dgvTaxDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("TaxCode")).First().ToString();
                SQL = " Insert into tTaxPurRetCh values ('" + GeneralClass.CompID + "',?," + i + ", ?,?, ?,'" + GeneralClass.FnYrCode + "')";

                ExecuteInsert(cmd, SQL, PurRetNo.Trim(), TaxCode, Convert.ToDecimal(this.dgvTaxDetails.Rows[i].Cells[1].Value), Convert.ToDecimal(this.dgvTaxDetails.Rows[i].Cells[2].Value));
            }

            // Each excise code is looked up by name, and First throws when the name is missing.
            // That failure rolls back the whole challan save.
            for (int i = 0; i < (int)(dgvExciseDetails.RowCount - 1); i++)
            {
                string ExciseCode = (from d in dtExcMasters.AsEnumerable().Where(d => d.Field<string>("ExciseName") == this.dgvExciseDetails.Rows[i].Cells[0].Value.ToString().Trim()) select d.Field<Object>("ExcCode")).First().ToString();
                SQL = " Insert into tExcPurRetCh values ('" + GeneralClass.CompID + "',?," + i + ", ?,?, ?,'" + GeneralClass.FnYrCode + "')";

                ExecuteInsert(cmd, SQL, PurRetNo.Trim(), ExciseCode, Convert.ToDecimal(this.dgvExciseDetails.Rows[i].Cells[1].Value), Convert.ToDecimal(this.dgvExciseDetails.Rows[i].Cells[2].Value));
            }
        }
    }
    #endregion
}
#endregion
