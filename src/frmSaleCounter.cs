/*
 * Modifies, deletes, closes and lists counter sale bills over the OleDb connection held in
 * GeneralClass.con. MODIFY checks user rights and a day limit, recomputes totals and fills shared
 * fields with dates and ledger codes, then calls SaleBillChhModify. SaleBillChhModify opens a
 * transaction in OlTrSave, clears the invoice's ledger, tax, excise and adjustment rows, updates
 * the tSale header, and rebuilds the rows through SaleTaxExcSAVE, SaleParLedSAVE and
 * SaleDetailModifyNew. Those helpers take the transaction from OlTrSave and their codes and dates
 * from fields that MODIFY set, so they only work after both are in place. DELETE checks rights and
 * the freeze date, then DeleteSaleCh removes the invoice's rows in one transaction.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Printing;
using DRATAVIO;

namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        /// <summary>
        /// OleDb binds parameters by position, not by name, so every "?" gets the same name and the
        /// values must be passed in the same order as the markers in the SQL text. The list is
        /// cleared first so one command can be reused for several statements, and a null value is
        /// sent as an empty string.
        /// </summary>
        private void SetSqlParameters(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value ?? "");
        }

        #region  < S A V E >
        /// <summary>
        /// Writes the sale's party ledger rows on a command enlisted in OlTrSave, so a transaction
        /// must already be open. It reads DateInvoice, CodeParty, DiscCode, RoffCode, FreightCode
        /// and BalType from fields, and MODIFY sets all of them before this runs.
        /// </summary>
        private void SaleParLedSAVE()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;
            AcTranType = "Sale";
            //Bill By Bill Adjustment  UP

            if (BalType.CompareTo("Bill By Bill") == 0)
            {
                DateTime myDate; string InvoiceDate;
                myDate = dtpInvoiceDate.Value;
                // Month and day are not zero padded, so day 5 of month 3 becomes year-3-5.
                InvoiceDate = myDate.Year + "-" + myDate.Month + "-" + myDate.Day;

                // No column list is given, so the twelve markers and the literals must follow the
                // table's column order exactly; the twelve values below fill them in sequence.
                SQL = " Insert into tParLedgBillAdjust values (?,?," +
                                " ?,?, " +
                                    "'0',?,?," +
                                      "0,?, ?,' ', " +
                                    "?,?,?,?) ";
                // The narration value is the invoice number, then " Dt. ", then day-month-year of
                // the picker date, also without padding.
                SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtInvoice.Text.Trim(),
                    txtInvoice.Text.Trim(), DateInvoice, txtGrand.Text,
                    txtInvoice.Text + " Dt. " + dtpInvoiceDate.Value.Day + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Year,
                    dtpInvoiceDate.Value.ToString("yyyy/MM/dd"), GeneralClass.FnYrCode, txtGrand.Text, InvoiceDate);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }

            // Disc on Sale
            AcTranType = "Disc on Sale";
            // The discount row is written on every call, even when txtDiscountBill holds zero.
            SQL = " Insert into tPartyLedger values (?,?," +
                " ?,?, " +
                "'0',?," +
                "?," +
                "0,0,?,0, ?) ";
            SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, DiscCode, txtInvoice.Text.Trim(),
                txtInvoice.Text.Trim(), DateInvoice, txtDiscountBill.Text, GeneralClass.FnYrCode);

            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            // Round Off
            AcTranType = "Round Off";
            // The round-off row follows the same layout as the discount row, with the amount in
            // the same column.
            SQL = " Insert into tPartyLedger values (?,?," +
                " ?,?, " +
                "'0',?," +
                "?," +
                "0,0,?,0, ? ) ";
            SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, RoffCode, txtInvoice.Text.Trim(),
                txtInvoice.Text.Trim(), DateInvoice, txtRound.Text, GeneralClass.FnYrCode);

            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();


            // Compared with the discount, round-off and freight inserts, the grand total here sits
            // one column earlier among the numeric values. The row is written only when the second
            // pay type item is selected.
            if (cbPayType.SelectedIndex == 1)
            {
                AcTranType = "Sale";
                SQL = " Insert into tPartyLedger values (?,?," +
                      " ?,?, " +
                      "'0',?," +
                      "?," +
                      "0,?,0,0,?) ";
                SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, CodeParty, txtInvoice.Text,
                    txtInvoice.Text, DateInvoice, txtGrand.Text, GeneralClass.FnYrCode);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }

            // The empty-name test runs first, so the freight text is converted only when a freight
            // ledger is chosen. Text that is not a number throws here, and the caller's catch
            // rolls back the whole transaction.
            if (cbFreight.Text != "" && Convert.ToDecimal(txtFreight.Text) > 0)
            {
                AcTranType = "Freight (Sale)";
                SQL = " Insert into tPartyLedger values (?,?," +
                " ?,?, " +
                "'0',?," +
                "?," +
                "0,0,?,0,?) ";
                SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, FreightCode, txtInvoice.Text,
                    txtInvoice.Text, DateInvoice, txtFreight.Text, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
            }
        }
        #endregion

        #region  < M O D I F Y >

        /// <summary>
        /// Runs only in edit mode (StatusCheck true). Every failure inside, including the rights
        /// and day-limit checks, is thrown and shown in one Stop message box.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                DialogResult dr;
                DataRow drow;
                int dayLimit;
                DateTime BillDate;
                int dayDiff;
                string TaxType;
                if (StatusCheck == true)
                {
                    dr = MessageBox.Show("Are you sure to MODIFY SALE ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        //Security
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single throws when the rights table has no row, or more than one
                            // row, for this form's name, and that error ends the modification.
                            drow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(drow["OpModify"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");
                            // The number of days after the bill date during which a non-admin user
                            // may still modify it.
                            dayLimit = Convert.ToInt32(drow["OpModifyDays"]);
                            BillDate = DateTime.Now;
                            OleDbCommand cmdBillDate = new OleDbCommand("Select SalInvoiceDate from tSale Where SalInvoiceNo=? and CompId=? and FnYrCode=? ", GeneralClass.con);
                            SetSqlParameters(cmdBillDate, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                            // The bill date is read from the stored bill, not from the date
                            // picker, so changing the date on screen does not move the limit; this
                            // lookup filters by invoice number, company and financial year.
                            BillDate = Convert.ToDateTime(cmdBillDate.ExecuteScalar());
                            // Only whole days count: a bill saved 3 days and 20 hours ago gives 3,
                            // so a limit of 3 still allows it and a fourth day is refused.
                            dayDiff = (DateTime.Now - BillDate).Days;
                            if (dayDiff > dayLimit) throw new Exception(" Modification not allowed after " + dayLimit + " Day(s) From Entry Date ");
                        }
                        // security end

                        DiscCalc();
                        // Discount and rounding are recomputed first, so the totals read below and
                        // written to tSale are current.
                        AutoRound();
                        TaxType = "";
                        // In PROD mode the tax name comes from column 13 of the first grid row,
                        // otherwise from cbTax. A name starting "VAT", such as "VAT 5%", gives
                        // Local and any other gives Central. Names shorter than three characters,
                        // or an empty grid in PROD mode, throw.
                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo("VAT") == 0)
                                TaxType = "Local";
                            else TaxType = "Central";
                        }
                        else
                        {
                            if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo("VAT") == 0)
                                TaxType = "Local";
                            else TaxType = "Central";
                        }


                        // The order, challan and LR dates are all set to the unpadded invoice
                        // date.
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = DateInvoice;
                        DateChallan = DateInvoice;
                        DateLR = DateInvoice;
                        // A counter sale posts both the cash code and the party code to the cash
                        // sale ledger. The blank codes are written as empty strings in the tSale
                        // update.
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        CodeParty = GeneralClass.CashSaleLedgerCode;
                        BalType = "On Account";
                        CodeTpt = "";
                        DoctCode = "";
                        MRCode = "";
                        ExtraCode = "";


                        if (cbFreight.Text.Trim() != "")
                        {
                            // First throws if no ledger row has that party name, which ends the
                            // modification before any write.
                            FreightCode = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
                        }
                        OtherCode = "";
                        MiscCode = "";
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;

                        // Runs after all codes are filled and before any database write.
                        validation();

                        // Only BILL mode looks up the tax and excise codes by the names shown in
                        // the combo boxes; First throws if a name is not found.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                            ExciseCode = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            TaxCode = "";
                            ExciseCode = "";
                        }
                        // For example, an old total of 1000 and a grand total of 1050.50 gives
                        // 50.5. The user must confirm, and choosing No leaves the database
                        // untouched. Equal totals save without asking.
                        double diff = Convert.ToDouble(txtGrand.Text) - Convert.ToDouble(txtOldTotal.Text);
                        if (diff != 0)
                        {
                            dr = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n Grand Total = " + Math.Round(Convert.ToDecimal(txtGrand.Text), 2) + " \n\n D I F F E R E N C E = " + diff + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                SaleBillChhModify(TaxType);
                            }
                        }
                        else SaleBillChhModify(TaxType);
                    }
                }
                else MessageBox.Show("Running in SAVE mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                // Errors thrown before SaleBillChhModify run are shown here. No transaction is
                // open yet at that point, so nothing needs undoing.
                MessageBox.Show(e.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        /// <summary>
        /// Rebuilds the saved bill inside one transaction. The old rows are deleted before the
        /// helpers insert new ones, so the rows for this invoice are not duplicated.
        /// </summary>
        private void SaleBillChhModify(string TaxType)
        {
            try
            {
                // The transaction is kept in a field because SaleParLedSAVE, SaleTaxExcSAVE and
                // SaleDetailModifyNew enlist their commands in it.
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();


                // The deletes cover the party ledger, the bill adjustments, tax and excise rows,
                // each matched by invoice number, company and financial year.
                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId=? and  FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId=? and  FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();


                string Series; string DueDate;
                Series = "Sale Counter";
                // The due date is set to the invoice date.
                DueDate = dtpInvoiceDate.Value.ToString("yyyy-MM-dd");

                // SalModifyNo is increased in SQL, so each saved modification adds one to the
                // stored count. The thirty values below match the markers in order, and the last
                // three are the key.
                SQL = " Update tSale set SalInvoiceDate=?, SalLdgCode=?, " +
                    " SalOrderDate=?, SalChallanDate=?, " +
                    " SalTptCode=?, SalLRDate=?,  SalDiscPer=?, " +
                    " SalDiscAmt=?, SalTotalAmount=?, " +
                     " SalExcise=?,  SalTax=?, SalFreight=?,  SalRoundOff=?, " +
                     " SalGrandTotal=?, SalExcCode=?, SalTaxCode=?, SalFreightCode=?, " +
                     " SalOtherCode=?, SalMiscCode=?, SalCashPName=?,  SalSeries=?, " +
                     " SalTaxType=?, SalDoctCode=? , SalDueDate=?, SalMRCode=?, " +
                     " SalModifyNo=SalModifyNo+1 , SalExtraCode=?,  SalItemWiseTotDisc=?  " +
                     " Where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, DateInvoice, CodeParty, DateOrder, DateChallan, CodeTpt, DateLR, txtDiscountPer.Text,
                    txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtRound.Text,
                    txtGrand.Text, ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode, cbCashParty.Text, Series,
                    TaxType, DoctCode, DueDate, MRCode, ExtraCode, TotItmWiseDisc,
                    txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();


                // Tax, party ledger and detail rows are rewritten after the header, all in the
                // same transaction.
                SaleTaxExcSAVE();

                SaleParLedSAVE();

                SaleDetailModifyNew();

                // A cash bill also gets a receipt row against the cash code for the grand total.
                // The tPartyLedger delete above removes it again on the next modification.
                if (cbPayType.Text == "Cash")
                {
                    AcTranType = "Receipt Ag. Sale";
                    SQL = " Insert into tPartyLedger values ( ?,?,?,?," +
                          "'0',?,?,0,0,0, ?,?)";
                    SetSqlParameters(cmd, GeneralClass.CompID, AcTranType, CashCode, txtInvoice.Text,
                        txtInvoice.Text, DateInvoice, txtGrand.Text, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }

                // The commit comes before the message and the form refresh, so the form is reset
                // only after a successful save.
                OlTrSave.Commit();
                MessageBox.Show(" BILL Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The error is shown first, then every write since BeginTransaction is undone.
                OlTrSave.Rollback();
            }
        }


        /// <summary>
        /// Replaces the sale detail, product ledger and bundle rows, then SaleDetailSAVE inserts
        /// them again. It runs inside OlTrSave, so a failure here rolls back the header update as
        /// well.
        /// </summary>
        private void SaleDetailModifyNew()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tSaleDetail where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
            SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
            SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and  FnYrCode=? ";
            SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();
            SQL = " Delete from tSaleBundleDetail where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
            SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
            cmd.CommandText = SQL;
            cmd.ExecuteNonQuery();

            SaleDetailSAVE();
        }

        #endregion


        #region < D E L E T E >

        /// <summary>
        /// Like MODIFY, this runs only in edit mode. Non-admin users need only the OpDelete right,
        /// and no day limit applies.
        /// </summary>
        public void DELETE()
        {
            try
            {
                DialogResult dr;
                DataRow drow;
                if (StatusCheck == true)
                {
                    dr = MessageBox.Show("Are you sure to Delete SALE BILL ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        //Security
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            drow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(drow["OpDelete"]) == false)
                                throw new Exception("You Are Not Authorised To Use This Option");


                        }
                        // Security end

                        if (dtpInvoiceDate.Value > GeneralClass.DataFreezUpto)
                        {
                            // DeleteSaleCh passes its errors on, so the success message and
                            // refresh are reached only after a commit.
                            DeleteSaleCh();
                            MessageBox.Show(" SALE BILL Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            RefreshForm();
                        }
                        else throw new Exception("Data Freez Can't SAVE/MODIFY");
                    }

                }
                else MessageBox.Show("Running in Save Mode ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        /// <summary>
        /// Deletes every row for the invoice in one transaction. In CancelMode the tSale header is
        /// kept while all ledger, detail, bundle, tax, excise and adjustment rows are removed.
        /// </summary>
        private void DeleteSaleCh()
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                if (CancelMode == false)
                {
                    SQL = " Delete from tSale where SalInvoiceNo=? and CompId=? and  FnYrCode=? ";
                    SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                    cmd.CommandText = SQL;
                    cmd.ExecuteNonQuery();
                }
                // Each delete matches invoice number, company and financial year, so the same
                // invoice number in another company or year is left alone.
                SQL = " Delete from tPartyLedger where PLTranNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tProductLedger where PrdlTranNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tSaleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tSaleBundleDetail where SalInvoiceNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tTaxSale where SalTaxInvoiceNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                SQL = " Delete from tExcSale where SalExcInvoiceNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();

                SQL = " Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ";
                SetSqlParameters(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.CommandText = SQL;
                cmd.ExecuteNonQuery();
                OlTrSave.Commit();
            }
            catch (Exception)
            {
                // The error is passed on after the rollback, so DELETE shows it and does not
                // report the bill as deleted.
                OlTrSave.Rollback();
                throw;
            }
        }

        #endregion

        #region < C L O S E >

        public void CLOSE()
        {
            // Closes the form through the standard Form.Close, which raises the usual closing
            // events.
            Close();
        }
        #endregion


        #region < L I S T >

        /// <summary>
        /// Switches the form to list view. The entry grids are cleared and the list grid is placed
        /// over the entry area before fillGrid loads it.
        /// </summary>
        public void LIST()
        {
            pnlLedger.Visible = false;
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear();
            dgvExciseDetails.Rows.Clear();
            dgvList.Visible = true;
            // Fixed position and size let the list cover the panel area at the top of the form.
            dgvList.Top = 0;
            dgvList.Height = 555;
            dgvList.Width = 827;
            fillGrid();
            // Focus is moved to the list so the user can browse it with the keyboard straight
            // away.
            dgvList.Focus();
        }
        #endregion

    }
}
