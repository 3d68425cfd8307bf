/*
 * Saves a new sale return, or updates an existing one, from the form's fields inside a transaction
 * on the shared connection GeneralClass.con. SAVE and MODIFY each check the mode flag StatusCheck
 * and ask the user to confirm. Unless the user is ADMIN, they also check the user's rights row.
 * They then resolve party, tax, ledger and date values into form fields before any writing starts.
 * SAVE writes the header and cash ledger rows itself and then calls the detail, party-ledger and
 * tax helpers. MODIFY hands off to UpdateSaleRet, which runs the update helpers in a transaction
 * of its own. After a commit, "Bill By Bill" parties get the dues adjustment panel; every other
 * party gets a message and a form reset.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Linq;
namespace DRATAVIO
{
    public partial class frmSaleReturn : Form, ICommon
    {
        /// <summary>
        /// Runs only from MODIFY, after the code, date and party fields are filled and the totals
        /// recalculated. It wraps the update of the header and detail rows, the party ledger rows
        /// and the tax rows in one transaction held in the OlTrSave field. Any exception from these
        /// steps is shown to the user and the whole update is rolled back.
        /// </summary>
        private void UpdateSaleRet()
        {
            bool bSave = false;
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand ObjComm = new OleDbCommand();
                ObjComm.Connection = GeneralClass.con;
                ObjComm.Transaction = OlTrSave;

                UpdateSaleRetAndDetail();

                SavePartyLedger();

                // The tax writer is picked in two steps. A "GST" TaxPattern uses SaveTaxExcGST.
                // Otherwise a CompTaxType of "PROD" means product-wise saving, and any other value
                // means bill-wise saving.
                if (GeneralClass.TaxPattern == "GST")
                    SaveTaxExcGST();
                else
                {
                    if (GeneralClass.CompTaxType == "PROD")
                        ProdWiseTaxSaving();
                    else
                        BillWiseTaxSaving();
                }
                // The commit is reached only after every helper has returned. If any of them
                // throws, control jumps to the catch and nothing from this update is kept.
                OlTrSave.Commit();
                bSave = true;
                if (bSave)
                {
                    // BalType was loaded by MODIFY from the party's BalanceType column. CompareTo
                    // returns 0 only on a match, so only that exact text opens the dues adjustment
                    // panel instead of resetting the form.
                    if (BalType.CompareTo("Bill By Bill") == 0)
                    {
                        pnlDuesAdjustment.Visible = true;
                        dgvDueAdjustList.Rows.Add();
                        dgvDueAdjustList.Focus();
                        // Amtt takes the grand total parsed from txtGrand while the adjustment
                        // grid is shown.
                        Amtt = Convert.ToDecimal(txtGrand.Text);
                    }
                    else
                    {
                        MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        FormReset();
                    }
                }
            }
            catch (Exception flg)
            {
                MessageBox.Show(flg.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Entry point for new records; it does nothing but warn when StatusCheck marks the form as
        /// being in modify mode.
        /// </summary>
        public void SAVE()
        {
            try
            {
                if (!StatusCheck)
                {
                    DialogResult iRes = MessageBox.Show("Are you sure to Save SALE RETURN ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (iRes == DialogResult.Yes)
                    {
                        DataRow dr = null;
                        // The rights check is skipped only for the ADMIN user name, compared
                        // case-insensitively after trimming. Single throws when there are zero or
                        // several rows for this form's Name. The catch turns both cases into one
                        // "User Rights Not Set" message.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                dr = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                      where r["FormName"].ToString() == this.Name
                                      select r).Single();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            // Even with exactly one rights row, saving needs its OpSave flag to
                            // convert to true.
                            if (!Convert.ToBoolean(dr["OpSave"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        CashCode = GeneralClass.CashSaleLedgerCode;
                        // The dates are built as year-month-day with no zero padding, so a
                        // single-digit month or day gives a single digit in the string.
                        DateSaleRet = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        // TaxCode is looked up only when the combo has text. With a blank combo it
                        // keeps whatever value it already had. First throws if no row in
                        // dtTaxMasters has that exact name.
                        if (cbTax.Text.Trim() != "")
                            TaxCode = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text select r["TaxCode"].ToString()).First();
                        if (cbExcise.Text.Trim() != "")
                            ExciseCode = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["ExcCode"].ToString()).First();
                        // The freight, other, misc and party ledger codes are read from mLedger by
                        // Party name. Single quotes are doubled so the name stays inside the SQL
                        // string literal. CodeParty is set again below from the fuller ledger
                        // lookup.
                        FreightCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + cbFreight.Text.Replace("'", "''") + "'", "mLedger");
                        OtherCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + cbOther.Text.Replace("'", "''") + "'", "mLedger");
                        MiscCode = GeneralClass.FindCode("select LdgCode from mLedger where Party='" + cbMisc.Text.Replace("'", "''") + "'", "mLedger");
                        CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger where Party='" + txtParty.Text.Replace("'", "''") + "'", "mLedger");
                        if (cbMR.Text.Trim() != "")
                            MRCode = (from r in dtMRs.AsEnumerable() where r["Party"].ToString() == cbMR.Text select r["LdgCode"]).First().ToString();

                        // Loads into dtDueDates the invoice and due dates of this party's debit
                        // rows for the invoice chosen in cbAgainstInvoice.
                        SQL = " Select PlaInvoiceDate, PlaDueDate from tParLedgBillAdjust Where PlaDebit > 0 and PlaLdgCode='" + CodeParty + "' " +
                                   " and PlaInvoiceNo='" + cbAgainstInvoice.Text.Replace("'", "''") + "' ";
                        dtDueDates = GeneralClass.SelectionQuery(SQL);

                        // The left join to mState supplies the party's state number. Only the
                        // first matching row is used. With no row, the exception below stops the
                        // save before a transaction is opened, and the outer catch shows its
                        // message.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtLdg = GeneralClass.SelectionQuery(SQL);
                        if (dtLdg.Rows.Count > 0)
                        {
                            CodeParty = dtLdg.Rows[0][0].ToString();
                            dday = Convert.ToInt32(dtLdg.Rows[0][1]);
                            BalType = dtLdg.Rows[0][2].ToString();
                            StateNo = Convert.ToInt32(dtLdg.Rows[0]["SttNo"]);
                            LedgerGstType = dtLdg.Rows[0]["LdgGstType"].ToString();
                            // Composition parties are stored as REGISTERED. Any other value,
                            // including blank, becomes UNREGISTERED.
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";
                        }
                        else
                            throw new Exception("Select Party Properly");

                        // scentype is stored in the header and marks the return as Local or
                        // Central. Under VAT with product-wise tax, it depends on the first three
                        // characters of the first grid row's cell 16. Under VAT otherwise, it
                        // depends on the first three characters of the tax combo text. Either text
                        // starting with "VAT" gives Local, so "VAT 5%" is Local and "CST 2%" is
                        // Central. Under any other pattern, a party state equal to the company's
                        // state gives Local.
                        string s1 = "VAT";
                        string scentype = "";
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                if (dgv1.Rows[0].Cells[16].Value.ToString().Substring(0, 3).CompareTo(s1) == 0)
                                    scentype = "Local";
                                else
                                    scentype = "Central";
                            }
                            else
                            {
                                if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(s1) == 0)
                                    scentype = "Local";
                                else
                                    scentype = "Central";
                            }
                        }
                        else
                        {
                            if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                                scentype = "Local";
                            else
                                scentype = "Central";
                        }

                        // These run before the transaction is begun. An exception from any of them
                        // stops the save with nothing written.
                        Validations();
                        GrandCalc();
                        DiscCalc();
                        AutoRound();

                        bool bSave = false;
                        try
                        {
                            OlTrSave = null;
                            OlTrSave = GeneralClass.con.BeginTransaction();
                            OleDbCommand ObjComm = new OleDbCommand();
                            ObjComm.Connection = GeneralClass.con;
                            ObjComm.Transaction = OlTrSave;

                            // Cash returns first post the grand total to the cash sale ledger as a
                            // receipt/return row. For WholeSale invoices they also post two rows
                            // against the party, one of each type. The inserts list no columns, so
                            // values go in table column order. Among the four numeric slots, the
                            // cash row carries the amount in the third slot, the party receipt row
                            // in the fourth, and the "Sale Return" row in the first.
                            if (cbPayType.Text == "Cash")
                            {
                                string Description = " Ag.Sale/Ret.No. " + txtSaleRetNo.Text;
                                string type = "Rec/Ret Ag.Sale/Ret";
                                string SaleRetNo = txtSaleRetNo.Text.Replace("'", "''");
                                SQL = " Insert into tPartyLedger values ( '" + GeneralClass.CompID + "','" + type + "','" + CashCode + "',  " +
                                        " '" + SaleRetNo + "','" + 0 + "', '" + SaleRetNo + "', '" + DateSaleRet + "'," +
                                       0 + "," + 0 + ", ?," + 0 + ",'" + GeneralClass.FnYrCode + "')";
                                ObjComm.CommandText = SQL;
                                // OleDb binds "?" placeholders by position in the order parameters
                                // are added. Clearing before each reuse of ObjComm keeps one
                                // statement's value from binding into the next.
                                ObjComm.Parameters.Clear();
                                ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtGrand.Text));
                                ObjComm.ExecuteNonQuery();
                                if (cbInvoiceType.Text == "WholeSale")
                                {
                                    SQL = " Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + type + "','" + CodeParty + "' ,'" + SaleRetNo + "','" + 0 + "', '" + SaleRetNo + "', '" + DateSaleRet + "'," +
                                         0 + ",'" + 0 + "', " + 0 + ", ?,'" + GeneralClass.FnYrCode + "')";
                                    ObjComm.CommandText = SQL;
                                    ObjComm.Parameters.Clear();
                                    ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtGrand.Text));
                                    ObjComm.ExecuteNonQuery();
                                    string type1 = "Sale Return";
                                    SQL = "Insert into tPartyLedger values ('" + GeneralClass.CompID + "','" + type1 + "','" + CodeParty + "','" + SaleRetNo + "','" + 0 + "', '" + SaleRetNo + "', '" + DateSaleRet + "'," +
                                         "?," + 0 + ", " + 0 + ", " + 0 + ",'" + GeneralClass.FnYrCode + "')";
                                    ObjComm.CommandText = SQL;
                                    ObjComm.Parameters.Clear();
                                    ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtGrand.Text));
                                    ObjComm.ExecuteNonQuery();
                                }
                            }

                            // The header insert has eleven "?" placeholders, filled in order
                            // below. The first is the serial number and the last is the grand
                            // total; the ones in between are the discount, amount, tax, charge and
                            // round-off values. Text that does not parse as a decimal throws here,
                            // and the catch rolls back the ledger rows already written.
                            SQL = " Insert into tSaleReturn values ( '" + GeneralClass.CompID + "',?,'" + cbInvoiceType.Text.Trim().Replace("'", "''") +
                                 "',  '" + cbPayType.Text.Trim().Replace("'", "''") + "', '" +
                                txtSaleRetNo.Text.Replace("'", "''") + "','" + DateSaleRet + "', '" + cbAgainstInvoice.Text.Replace("'", "''") + "','" + CodeParty + "', '" +
                                txtChallanNo.Text.Replace("'", "''") + "','" + DateChallan + "','" + CodeTpt + "','" + txtWayBill.Text.Replace("'", "''") + "','" + txtCase.Text.Replace("'", "''") + "', '" +
                                txtWeight.Text.Replace("'", "''") + "','" + txtLRNo.Text.Replace("'", "''") + "','" + DateLR + "','" + txtRemarks.Text.Replace("'", "''") + "', ?,  " +
                                "?,?,?,?,?,  " +
                                "?,?,?,?,'" + ExciseCode + "','" + TaxCode + "', '" + FreightCode + "','" + OtherCode + "','" +
                                MiscCode + "','" + txtCashParty.Text.Replace("'", "''") + "','" + txtCashAddress.Text.Replace("'", "''") + "',' ', '" + GeneralClass.FnYrCode + "','" + MRCode + "','" + scentype + "',   " +
                                0 + ", " + 0 + ", " + 0 + ", " + 0 + ", " + 0 + ", " + 0 + ",'" + LedgerGstType + "', " + 0 + " )";
                            ObjComm.CommandText = SQL;
                            ObjComm.Parameters.Clear();
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtSno.Text.Trim()));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtDiscountPer.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtDiscountBill.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtTotalAmount.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtExcise.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtTax.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtFreight.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtOther.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtMisc.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtRound.Text));
                            ObjComm.Parameters.AddWithValue("?", Convert.ToDecimal(txtGrand.Text));
                            ObjComm.ExecuteNonQuery();

                            // The detail rows, party ledger and tax rows are written after the
                            // header on the same connection, before the single commit. The tax
                            // writer is chosen the same way as in UpdateSaleRet.
                            SaveSaleReturnDetail();
                            SavePartyLedger();
                            if (GeneralClass.TaxPattern == "GST")
                                SaveTaxExcGST();
                            else
                            {
                                if (GeneralClass.CompTaxType == "PROD")
                                    ProdWiseTaxSaving();
                                else
                                    BillWiseTaxSaving();
                            }

                            OlTrSave.Commit();
                            bSave = true;
                        }
                        catch (Exception frm)
                        {
                            // After a failed save, bSave stays false, so neither the adjustment
                            // panel nor the reset runs and the form keeps the user's entries.
                            MessageBox.Show(frm.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            OlTrSave.Rollback();
                        }

                        if (bSave)
                        {

                            if (BalType.CompareTo("Bill By Bill") == 0)
                            {
                                pnlDuesAdjustment.Visible = true;
                                dgvDueAdjustList.Rows.Add();
                                dgvDueAdjustList.Focus();
                                // In SAVE, the new adjustment row's first cell is a combo box cell
                                // preset to its first item. Items[0] throws if that list is empty.
                                var dgvcellTemp = (DataGridViewComboBoxCell)dgvDueAdjustList.CurrentRow.Cells[0];
                                dgvcellTemp.Value = dgvcellTemp.Items[0].ToString();
                                Amtt = Convert.ToDecimal(txtGrand.Text);
                            }
                            else
                            {
                                MessageBox.Show("SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                FormReset();
                            }
                        }
                    }
                }
                else
                    MessageBox.Show("Running in Modify Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception frm)
            {
                MessageBox.Show(frm.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // An OleDbTransaction's Connection becomes null once it is committed or rolled
                // back. This check therefore rolls back only a transaction still open, such as one
                // left when the inner rollback itself failed.
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Entry point for updates; it does nothing but warn unless StatusCheck marks the form as
        /// being in modify mode. The rights check is the same as in SAVE but tests the OpModify
        /// flag.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult iRes = MessageBox.Show("Are you sure to Update SALE RETURN ?", "Confirm Record SAVE", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (iRes == DialogResult.Yes)
                    {
                        DataRow dr = null;
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            try
                            {
                                dr = (from r in GeneralClass.dtUsrAuthAssigned.AsEnumerable()
                                      where r["FormName"].ToString() == this.Name
                                      select r).Single();
                            }
                            catch (Exception ex)
                            {
                                throw new Exception("User Rights Not Set For Current User");
                            }
                            if (!Convert.ToBoolean(dr["OpModify"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }

                        CashCode = GeneralClass.CashSaleLedgerCode;
                        DateSaleRet = dtpSaleRetDate.Value.Year + "-" + dtpSaleRetDate.Value.Month + "-" + dtpSaleRetDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        if (cbTax.Text.Trim() != "")
                            TaxCode = (from r in dtTaxMasters.AsEnumerable() where r["TaxName"].ToString() == cbTax.Text select r["TaxCode"].ToString()).First();
                        if (cbExcise.Text.Trim() != "")
                            ExciseCode = (from r in dtExcMasters.AsEnumerable() where r["ExciseName"].ToString() == cbExcise.Text select r["ExcCode"].ToString()).First();
                        // Unlike SAVE, freight, other and misc codes come from the in-memory
                        // dtLedgers table and only when the combo is not blank. A blank combo
                        // leaves the previous code in place.
                        if (cbFreight.Text.Trim() != "")
                            FreightCode = (from r in dtLedgers.AsEnumerable() where r["Party"].ToString() == cbFreight.Text select r["LdgCode"].ToString()).First();
                        if (cbOther.Text.Trim() != "")
                            OtherCode = (from r in dtLedgers.AsEnumerable() where r["Party"].ToString() == cbOther.Text select r["LdgCode"].ToString()).First();
                        if (cbMisc.Text.Trim() != "")
                            MiscCode = (from r in dtLedgers.AsEnumerable() where r["Party"].ToString() == cbMisc.Text select r["LdgCode"].ToString()).First();

                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtLdg = GeneralClass.SelectionQuery(SQL);
                        if (dtLdg.Rows.Count > 0)
                        {
                            CodeParty = dtLdg.Rows[0][0].ToString();
                            dday = Convert.ToInt32(dtLdg.Rows[0][1]);
                            BalType = dtLdg.Rows[0][2].ToString();
                            StateNo = Convert.ToInt32(dtLdg.Rows[0]["SttNo"]);
                            LedgerGstType = dtLdg.Rows[0]["LdgGstType"].ToString();
                            if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";
                        }
                        else
                            throw new Exception("Select Party Properly");

                        // MRCode is resolved from dtMRs by name. As in SAVE, a blank combo keeps
                        // the previous value and a name with no match makes First throw.
                        if (cbMR.Text.Trim() != "")
                            MRCode = (from r in dtMRs.AsEnumerable() where r["Party"].ToString() == cbMR.Text select r["LdgCode"]).First().ToString();

                        // GrandCalc is not called here, unlike in SAVE; the update uses the totals
                        // as they stand after DiscCalc and AutoRound. UpdateSaleRet catches its
                        // own failures, so errors reaching the catch below come from the checks
                        // and lookups made before any transaction opens.
                        Validations();
                        DiscCalc();
                        AutoRound();
                        UpdateSaleRet();
                    }
                }
                else
                    MessageBox.Show("Running in Save Mode", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception frm)
            {
                // Only shows the message; no rollback is attempted because failures reaching here
                // happen before UpdateSaleRet begins its transaction.
                MessageBox.Show(frm.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
    }
}
