/*
 * Saves a stock issue from the form: after a confirmation prompt and a per-user rights check, SAVE
 * resolves the party, transporter, freight, other, misc, tax and excise names to codes, then
 * writes everything inside one OleDb transaction. For Retail, WholeSale and StockIssue invoice
 * types it inserts the header, one detail row per grid line and the tax/excise grid, plus a party
 * ledger row for WholeSale when that is configured; any other type writes the header and a store
 * transfer instead. The helpers share the OlTrSave transaction field and the resolved code and
 * date fields, so SAVE must set these before calling them. Any failure inside the transaction
 * rolls back every insert and is shown in a message box.
 */
namespace DRATAVIO
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmStockIssue : Form, ICommon
    {
        #region Command Button Events

        #region SAVE

        /// <summary>
        /// Entry point for the save command; it only runs outside modify mode and after the user
        /// confirms, and it reports every error in a message box rather than letting it escape.
        /// </summary>
        public void SAVE()
        {
            DialogResult msgresult;


            try
            {
                // A true StatusCheck means a record is being modified, so saving a new issue is
                // refused by the throw at the end of this method.
                if (StatusCheck != true)
                {
                    msgresult = MessageBox.Show("Are you sure to Save STOCK ISSUE ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (msgresult == System.Windows.Forms.DialogResult.Yes)
                    {
                        DataRow dr = null;
                        // The user name is trimmed and upper-cased before the comparison, so "
                        // admin " also counts as ADMIN and skips the rights lookup.
                        if ((GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0))
                        {
                            try
                            {
                                // Single() throws when the rights table has zero rows or more than
                                // one row for this form, and either case is reported as rights not
                                // set.
                                dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            }
                            catch (Exception)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            if (Convert.ToBoolean(dr["OpSave"]) != true) throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        // Both calls run before any form field is read into the inserts, so any
                        // values they set are the ones that get saved.
                        DiscCalc();
                        AutoRound();
                        if (NewLedgerCreated) fillAllLedgers();

                        // AcTranType is a shared field that the ledger inserts set to their own
                        // labels, so it is cleared before each save.
                        AcTranType = "";


                        // Builds year-month-day strings without zero padding; for example 5 March
                        // 2024 becomes "2024-3-5".
                        DateStIssue = dtpStIssueDate.Value.Year + "-" + dtpStIssueDate.Value.Month + "-" + dtpStIssueDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;

                        SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtCodeDetail = GeneralClass.SelectionQuery(SQL);
                        // Only the first matching row's LdgCode is used; no match stops the save
                        // before any transaction starts.
                        if (dtCodeDetail.Rows.Count > 0)
                        {
                            CodeParty = dtCodeDetail.Rows[0][0].ToString();
                        }
                        else throw new Exception("Select Party Properly");

                        // Each optional combo is resolved only when it has text; when it is empty
                        // the code field is not assigned here and keeps whatever it already holds.
                        // First() throws if the text is not in the lookup table, which ends in the
                        // outer catch.
                        if (cbTransporter.Text.Trim() != "")
                        {
                            CodeTpt = (from d in dtTransporter.AsEnumerable()
                                       where d["Transporter"].ToString() == cbTransporter.Text
                                       select d["TptCode"]).First().ToString();
                        }
                        if (cbFreight.Text.Trim() != "")
                        {
                            FreightCode = (from d in dtLedgers.AsEnumerable()
                                           where d["Party"].ToString() == cbFreight.Text
                                           select d["LdgCode"]).First().ToString();
                        }
                        if (cbOther.Text.Trim() != "")
                        {
                            OtherCode = (from d in dtLedgers.AsEnumerable()
                                         where d["Party"].ToString() == cbOther.Text
                                         select d["LdgCode"]).First().ToString();
                        }
                        if (cbMisc.Text.Trim() != "")
                        {
                            MiscCode = (from d in dtLedgers.AsEnumerable()
                                        where d["Party"].ToString() == cbMisc.Text
                                        select d["LdgCode"]).First().ToString();
                        }

                        // Runs after all codes are resolved and before the transaction begins, so
                        // an exception from it leaves the database untouched.
                        validation();
                        // Under BILL tax type the tax and excise codes come from the header
                        // combos; otherwise they are empty here, and under PROD each detail line
                        // gets its own codes instead.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = (from d in dtTaxMasters.AsEnumerable()
                                       where d["TaxName"].ToString() == cbTax.Text
                                       select d["TaxCode"]).First().ToString();

                            ExciseCode = (from d in dtExcMasters.AsEnumerable()
                                          where d["ExciseName"].ToString() == cbExcise.Text
                                          select d["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            TaxCode = "";
                            ExciseCode = "";
                        }



                        // Header Save in Stock issue
                        if (cbInvoiceType.Text.Trim().Equals("Retail") || cbInvoiceType.Text.Trim().Equals("WholeSale") || cbInvoiceType.Text.Trim().Equals("StockIssue"))
                        {
                            // Everything from BeginTransaction to Commit shares one transaction,
                            // so the header, detail, tax grid and party ledger rows are saved
                            // together or not at all.
                            try
                            {
                                OlTrSave = null;
                                // OlTrSave must be set before the Save helpers run, because each
                                // of them attaches this transaction to its own command.
                                OlTrSave = GeneralClass.con.BeginTransaction();
                                // This command is used only for the party ledger insert below.
                                OleDbCommand cmd = new OleDbCommand();

                                cmd.Connection = GeneralClass.con;
                                cmd.Transaction = OlTrSave;

                                SaveStIssue();
                                SaveStIssueDetail();
                                SaveStIssueTaxExcGrid();

                                // Party ledger entry for Stock Issue

                                if (GeneralClass.StockIssuePartyLedgerEffectReqrd == "True" && cbInvoiceType.Text.Trim().Equals("WholeSale"))
                                {
                                    // The party ledger row is written only when the configuration
                                    // string is exactly "True" and the invoice type is WholeSale,
                                    // for the grand total of the issue.
                                    AcTranType = "Stock Issue";

                                    // OleDb binds the ? markers by position, so the eight
                                    // AddParameter calls below must stay in this order; the quoted
                                    // '0', the 0 and the two trailing 0 literals fill the other
                                    // columns.
                                    SQL = " Insert into tPartyLedger values (?, ?, ?, ?, '0', ?, ?, 0, ?, 0, 0, ?) ";

                                    cmd.CommandText = SQL;
                                    cmd.Parameters.Clear();
                                    AddParameter(cmd, GeneralClass.CompID);
                                    AddParameter(cmd, AcTranType);
                                    AddParameter(cmd, CodeParty);
                                    AddParameter(cmd, txtStIssueNo.Text);
                                    AddParameter(cmd, txtStIssueNo.Text);
                                    AddParameter(cmd, DateStIssue);
                                    AddParameter(cmd, txtGrand.Text);
                                    AddParameter(cmd, GeneralClass.FnYrCode);
                                    cmd.ExecuteNonQuery();
                                }

                                // Commit happens only after every insert has succeeded; the print
                                // prompt and form refresh come after it.
                                OlTrSave.Commit();
                                MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                msgresult = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (msgresult == DialogResult.Yes)
                                {
                                    PRINT();
                                }
                                RefreshForm();
                            }
                            catch (Exception ex)
                            {
                                // A failure in any insert is shown and then rolled back, so no
                                // partial issue is left in the tables.
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                OlTrSave.Rollback();
                            }
                        }
                        else
                        {
                            // Any invoice type other than the three above writes the header row
                            // and a store transfer in one transaction, without detail, tax grid or
                            // party ledger rows.
                            try
                            {
                                OlTrSave = null;
                                OlTrSave = GeneralClass.con.BeginTransaction();

                                SaveStIssue();
                                SaveStoreTransfer();

                                OlTrSave.Commit();
                                MessageBox.Show("Saved", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                msgresult = MessageBox.Show("Are you sure to Take PRINT ?", "Confirm For PRINT", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                if (msgresult == DialogResult.Yes)
                                {
                                    PRINT();
                                }
                                RefreshForm();
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                OlTrSave.Rollback();
                            }
                        }
                    }
                }
                else throw new Exception("Running in Modify Mode");
            }
            catch (Exception ex)
            {
                // Catches errors raised before a transaction exists: modify mode, missing rights,
                // an unknown party or lookup name, and validation failures.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Inserts the single tStockIssue header row in the shared transaction, using the dates and
        /// codes that SAVE prepared.
        /// </summary>
        private void SaveStIssue()
        {
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            // Save StIssue

            String SerType = "VAT";
            // The Local/Central flag is taken from the first three characters of a tax name: "VAT
            // 5%" gives Local, while any other prefix such as "CST 2%" gives Central.
            String tstSerType = "";
            if (GeneralClass.CompTaxType == "PROD")
            {
                // Under PROD the first grid row's tax cell decides the flag for the whole issue;
                // Substring throws if that text is shorter than three characters.
                if (dgv1.Rows[0].Cells[(int)StockIssueEn.TaxApp].Value.ToString().Substring(0, 3).CompareTo(SerType) == 0)
                    tstSerType = "Local";
                else
                    tstSerType = "Central";
            }
            else
            {
                // Under any other tax type the header tax combo decides the flag instead.
                if (cbTax.Text.Trim().Substring(0, 3).CompareTo(SerType) == 0)
                    tstSerType = "Local";
                else
                    tstSerType = "Central";
            }

            // Thirty-four positional markers, matched one-for-one by the AddParameter calls below
            // in column order.
            SQL = " Insert into tStockIssue values ( ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";

            cmd.CommandText = SQL;
            cmd.Parameters.Clear();
            AddParameter(cmd, GeneralClass.CompID);
            AddParameter(cmd, txtSno.Text.Trim());
            AddParameter(cmd, txtStIssueNo.Text);
            AddParameter(cmd, DateStIssue);
            AddParameter(cmd, CodeParty);
            AddParameter(cmd, txtChallanNo.Text);
            AddParameter(cmd, DateChallan);
            AddParameter(cmd, CodeTpt);
            AddParameter(cmd, txtWayBill.Text);
            AddParameter(cmd, txtCase.Text);
            AddParameter(cmd, txtWeight.Text);
            AddParameter(cmd, txtLRNo.Text);
            AddParameter(cmd, DateLR);
            AddParameter(cmd, txtRemarks.Text);
            AddParameter(cmd, txtDiscountPer.Text);
            AddParameter(cmd, txtDiscountBill.Text);
            AddParameter(cmd, txtTotalAmount.Text);
            AddParameter(cmd, txtExcise.Text);
            AddParameter(cmd, txtTax.Text);
            AddParameter(cmd, txtFreight.Text);
            AddParameter(cmd, txtOther.Text);
            AddParameter(cmd, txtMisc.Text);
            AddParameter(cmd, txtRound.Text);
            AddParameter(cmd, txtGrand.Text);
            AddParameter(cmd, ExciseCode);
            AddParameter(cmd, TaxCode);
            AddParameter(cmd, FreightCode);
            AddParameter(cmd, OtherCode);
            AddParameter(cmd, MiscCode);
            AddParameter(cmd, txtCashParty.Text);
            AddParameter(cmd, txtCashAddress.Text);
            AddParameter(cmd, tstSerType);
            AddParameter(cmd, cbInvoiceType.Text);
            AddParameter(cmd, GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();

        }

        private static void AddParameter(OleDbCommand cmd, object value)
        {
            cmd.Parameters.AddWithValue("@p" + cmd.Parameters.Count, value ?? string.Empty);
        }

        #region SaveStIssueDetail
        /// <summary>
        /// Writes one tStockIssueDetail row per filled grid line and, when stock effect is
        /// configured, a matching tProductLedger row, all inside OlTrSave.
        /// </summary>
        private void SaveStIssueDetail()
        {
            OleDbCommand cmd = new OleDbCommand();

            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;


            decimal issueQty;
            decimal negativeQty;

            // Save StIssueDetail

            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells[(int)StockIssueEn.SrNo].Value != null)
                {
                    // Reset on every row so that, outside PROD, each line saves empty codes rather
                    // than the previous line's.
                    CodeExcise = "";
                    CodeTax = "";
                    // Under PROD tax type, excise and tax codes come per line from the names in
                    // cells 15 and 13; otherwise they stay empty here and only the header carries
                    // codes. First() throws if the name is not in the master table, aborting the
                    // transaction.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        CodeExcise = (from d in dtExcMasters.AsEnumerable()
                                      where d.Field<String>("ExciseName") == dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseApp].Value.ToString()
                                      select d["ExcCode"].ToString()).First();

                        CodeTax = (from d in dtTaxMasters.AsEnumerable()
                                   where d.Field<String>("TaxName") == dgv1.Rows[i].Cells[(int)StockIssueEn.TaxApp].Value.ToString()
                                   select d["TaxCode"].ToString()).First();
                    }
                    // Modify Date Here
                    mfg = dgv1.Rows[i].Cells[(int)StockIssueEn.MfgDate].Value.ToString().Trim();
                    // Mfg and expiry cells hold month and year; a seven-character value such as
                    // 03/2024 reads the month from the first two characters and the year from
                    // position 3, while a six-character value such as 3/2024 uses one month digit
                    // and the year from position 2.
                    exp = dgv1.Rows[i].Cells[(int)StockIssueEn.ExpDate].Value.ToString().Trim();

                    // Manufacture dates become the first of the month, so "03/2024" gives
                    // "2024-3-1", while expiry dates below use day 28, so "11/2025" gives
                    // "2025-11-28".
                    if (mfg.Length == 7)
                        DateMfg = mfg.Substring(3, 4) + "-" + mfg.Substring(0, 2) + "-" + 1;
                    else
                        DateMfg = mfg.Substring(2, 4) + "-" + mfg.Substring(0, 1) + "-" + 1;

                    if (exp.Length == 7)
                        DateExp = exp.Substring(3, 4) + "-" + exp.Substring(0, 2) + "-" + 28;
                    else
                        DateExp = exp.Substring(2, 4) + "-" + exp.Substring(0, 1) + "-" + 28;

                    // Store Transfer
                    StrCode = (from d in dtStores.AsEnumerable()
                               where d.Field<String>("Store") == dgv1.Rows[i].Cells[(int)StockIssueEn.FromStore].Value.ToString()
                               select d["StorCode"].ToString()).First();
                    // From-store and to-store names are mapped to store codes; First() throws if
                    // either name is missing from the store table, which rolls back the whole
                    // save.
                    StrCodeTo = (from d in dtStores.AsEnumerable()
                                 where d.Field<String>("Store") == dgv1.Rows[i].Cells[(int)StockIssueEn.ToStore].Value.ToString()
                                 select d["StorCode"].ToString()).First();

                    // Twenty-four positional markers, matched in order by the calls below.
                    SQL = " Insert into tStockIssueDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? )";

                    cmd.CommandText = SQL;
                    cmd.Parameters.Clear();
                    AddParameter(cmd, GeneralClass.CompID);
                    AddParameter(cmd, txtStIssueNo.Text.Trim());
                    // Numeric cells are passed as their raw cell values, while code, batch and
                    // remark cells are trimmed strings.
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.SrNo].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value.ToString().Trim());
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value.ToString().Trim());
                    AddParameter(cmd, DateMfg);
                    AddParameter(cmd, DateExp);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Qty].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Free].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.DiscPer].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Amount].Value);
                    AddParameter(cmd, CodeExcise);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.ExciseOn].Value);
                    AddParameter(cmd, CodeTax);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.TaxOn].Value);
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Remark1].Value.ToString().Trim());
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Remark2].Value.ToString().Trim());
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalTaxOn].Value.ToString().Trim());
                    AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.OriginalExcOn].Value.ToString().Trim());
                    AddParameter(cmd, StrCode);
                    AddParameter(cmd, StrCodeTo);
                    AddParameter(cmd, GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();

                    // Free quantity counts toward the stock moved: Qty 10 and Free 2 give issueQty
                    // 12 and negativeQty -12, and both values go into the product ledger row.
                    issueQty = Convert.ToDecimal(dgv1.Rows[i].Cells[(int)StockIssueEn.Qty].Value) + Convert.ToDecimal(dgv1.Rows[i].Cells[(int)StockIssueEn.Free].Value);
                    negativeQty = -issueQty;

                    // StockLedger Entry
                    if (GeneralClass.StockEffectInStockIssueReqrd == "True")
                    {
                        // The product ledger row is written only when the configuration string is
                        // exactly "True", and it reuses the same command object as the detail
                        // insert.
                        AcTranType = "Challan/St.Issue";
                        // Nineteen positional markers plus one literal 0; the calls below fill
                        // them in order.
                        SQL = " Insert into tProductLedger values ( ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                        cmd.CommandText = SQL;
                        cmd.Parameters.Clear();
                        AddParameter(cmd, GeneralClass.CompID);
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Code].Value.ToString().Trim());
                        AddParameter(cmd, txtStIssueNo.Text.Trim());
                        AddParameter(cmd, DateStIssue);
                        AddParameter(cmd, issueQty);
                        AddParameter(cmd, negativeQty);
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Batch].Value.ToString().Trim());
                        AddParameter(cmd, DateMfg);
                        AddParameter(cmd, DateExp);
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value);
                        // Because binding is positional, passing Rate twice fills two separate
                        // columns, and AcTranType below also fills two.
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.Rate].Value);
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.PurchaseCost].Value);
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.MRP].Value);
                        AddParameter(cmd, CodeParty);
                        AddParameter(cmd, AcTranType);
                        AddParameter(cmd, AcTranType);
                        // Only the from-store code is recorded in the ledger row, not the to-store
                        // code.
                        AddParameter(cmd, StrCode);
                        AddParameter(cmd, dgv1.Rows[i].Cells[(int)StockIssueEn.ManufacturerCode].Value.ToString());
                        AddParameter(cmd, GeneralClass.FnYrCode);
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
