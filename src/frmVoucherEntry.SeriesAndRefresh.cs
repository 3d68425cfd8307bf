/*
 * Resets the voucher entry form and works out the next voucher numbers for the voucher type chosen
 * in cbVoucherType. RefreshForm reloads the due-date and tax lookup tables and clears grids,
 * totals and flags. It then calls fillSeries, fillVoucherEntryTypes and fillHsnCodes, sets the
 * default debit/credit side and GST controls for the type, and finally checks the current user's
 * save right. fillSeries reads the series format from mSeries and the next serial and manual
 * number from the voucher's own table, each filtered by GeneralClass.CompID and FnYrCode, and
 * writes them into txtVoucherNo, txtSno and txtVouNoManual. The shared flags ManualSnoReq and
 * FillSeriasButNotManualNo decide which of those boxes fillSeries may overwrite, so callers must
 * set them before calling it.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmVoucherEntry : Form, ICommon
    {
        /// <summary>
        /// Works in two stages: the switch builds three queries for the chosen voucher type and may
        /// fill the manual number, then the region after it runs the queries and builds the voucher
        /// number from the series format and the next serial. Any failure in either stage lands in
        /// the outer catch, which reports the series as missing.
        /// </summary>
        void fillSeries()
        {
            try
            {
                // All three query strings start empty; on the default branch they stay empty and
                // are still passed to SelectionQuery below.
                string SQLSeries = "";
                string sql = "";
                string SQLStarting = "";

                DataTable dtRecords, dtTemp;

                // Each voucher type maps to its own mSeries Type value and to its own voucher
                // table and serial column, and every query is limited to the current company and
                // financial year.
                switch (cbVoucherType.Text)
                {
                    case "Receipt":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries 
                                            where type='Receipt' and CompId='" + GeneralClass.CompID + @"' 
                                            and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        // MAX over a year with no receipts gives NULL, and NULL+1 stays NULL,
                        // which the DBNull check after the switch treats as the start of a new
                        // series. Example: a highest RecSno of 41 gives a maxid of 42.
                        sql = @" Select max(RecSno)+1 as maxid from vReceipt Where CompId='" + GeneralClass.CompID + @"' 
                                    and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Receipt' and CompId='" + GeneralClass.CompID + @"' 
                                            and FnYrCode='" + GeneralClass.FnYrCode + @"'";
                        try
                        {
                            // When FillSeriasButNotManualNo is set, only the series fields are
                            // refreshed and the manual number already in txtVouNoManual keeps its
                            // value.
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vReceipt where CompId='" + GeneralClass.CompID + 
                                    @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vReceipt");
                        }
                        catch (Exception ex)
                        {
                            // Fallback when the numeric MAX query fails: take VouManNo from the
                            // receipt with the latest RecDate and add one. With no receipts at
                            // all, or a value that is not a whole number, the inner catch swallows
                            // the error and txtVouNoManual keeps its old text.
                            try
                            {
                                string manualNoSql = @" Select VouManNo from vReceipt Where CompId='" + GeneralClass.CompID + @"' 
                                                and FnYrCode='" + GeneralClass.FnYrCode + @"' Order By RecDate desc ";
                                DataTable dtManualNo = GeneralClass.SelectionQuery(manualNoSql);
                                // Example: if the latest receipt's VouManNo is 17, this writes 18
                                // into txtVouNoManual.
                                txtVouNoManual.Text = (Convert.ToInt64(dtManualNo.Rows[0][0]) + 1).ToString();
                            }
                            catch (Exception exx) { }
                        }
                        break;
                    // Same pattern as Receipt, using vReceiptOther with RecOtSno for the serial
                    // and RecOtDate for the fallback ordering.
                    case "Receipt (Other)":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries 
                                            where type='Receipt (Other)' and CompId='" + GeneralClass.CompID + @"' 
                                            and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(RecOtSno)+1 as maxid from vReceiptOther Where CompId='" + GeneralClass.CompID + @"' 
                                 and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Receipt (Other)' and CompId='" + GeneralClass.CompID + @"' 
                                         and FnYrCode='" + GeneralClass.FnYrCode + @"'";
                        try
                        {
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vReceiptOther where CompId='" + GeneralClass.CompID +
                                  @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vReceiptOther");
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                string manualNoSql = @" Select VouManNo from vReceiptOther Where CompId='" + GeneralClass.CompID + @"' 
                                                 and FnYrCode='" + GeneralClass.FnYrCode + @"' Order By RecOtDate desc ";
                                DataTable dtManualNo = GeneralClass.SelectionQuery(manualNoSql);
                                txtVouNoManual.Text = (Convert.ToInt64(dtManualNo.Rows[0][0]) + 1).ToString();
                            }
                            catch (Exception exx) { }
                        }

                        break;

                    // Same pattern again, using vPayment with PaySno and PayDate.
                    case "Payment":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries 
                                            where type='Payment' and CompId='" + GeneralClass.CompID + @"' 
                                            and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(PaySno)+1 as maxid from vPayment Where CompId='" + GeneralClass.CompID + @"' 
                                    and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Payment' and CompId='" + GeneralClass.CompID + @"' 
                                    and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        try
                        {
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vPayment where CompId='" + GeneralClass.CompID +
                                  @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vPayment");
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                string manualNoSql = @" Select VouManNo from vPayment Where CompId='" + GeneralClass.CompID + @"' 
                                                and FnYrCode='" + GeneralClass.FnYrCode + @"' Order By PayDate desc ";
                                DataTable dtManualNo = GeneralClass.SelectionQuery(manualNoSql);
                                txtVouNoManual.Text = (Convert.ToInt64(dtManualNo.Rows[0][0]) + 1).ToString();
                            }
                            catch (Exception exx) { }
                        }
                        break;
                    // Same pattern again, using vContra with ConSno and ConDate.
                    case "Contra":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Contra' and CompId='" + GeneralClass.CompID + @"' 
                                       and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(ConSno)+1 as maxid from vContra where CompId='" + GeneralClass.CompID + @"' 
                                    and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Contra' and CompId='" + GeneralClass.CompID + @"' 
                                        and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        try
                        {
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vContra where CompId='" + GeneralClass.CompID +
                                  @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vContra");
                        }
                        catch (Exception ex)
                        {
                            try
                            {
                                string manualNoSql = @" Select VouManNo from vContra Where CompId='" + GeneralClass.CompID + @"' 
                                                and FnYrCode='" + GeneralClass.FnYrCode + @"' Order By ConDate desc ";
                                DataTable dtManualNo = GeneralClass.SelectionQuery(manualNoSql);
                                txtVouNoManual.Text = (Convert.ToInt64(dtManualNo.Rows[0][0]) + 1).ToString();
                            }
                            catch (Exception exx) { }
                        }
                        break;
                    // Tax Adjustment journals share the Journal series row and the vJournal
                    // numbering, so both kinds of journal draw from one sequence.
                    case "Journal":
                    case "Journal (Tax Adjustment)":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Journal' and CompId='" + GeneralClass.CompID + @"' 
                                       and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(JorSno)+1 as maxid from vJournal where CompId='" + GeneralClass.CompID + @"' 
                                and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Journal' and CompId='" + GeneralClass.CompID + @"' 
                                        and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        // Unlike the receipt, payment and contra cases, a failing manual-number
                        // query here has no date-ordered fallback, so txtVouNoManual keeps what it
                        // had.
                        try
                        {
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vJournal where CompId='" + GeneralClass.CompID +
                                  @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vJournal");
                        }
                        catch (Exception ex) { }
                        break;
                    // GST Inward journals have their own mSeries type and their own table, so
                    // their numbers run separately from ordinary journals.
                    case "Journal (GST Inward)":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries Where type='Journal (GST Inward)' and CompId='" + GeneralClass.CompID + @"' 
                                       and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(JvInwSno)+1 as maxid from vJournalGstInw where CompId='" + GeneralClass.CompID + @"' 
                                and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Journal (GST Inward)' and CompId='" + GeneralClass.CompID + @"' 
                                        and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        try
                        {
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vJournalGstInw where CompId='" + GeneralClass.CompID +
                                    @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vJournalGstInw");
                        }
                        catch (Exception ex) { }
                        break;
                    // Debit notes take their serial from DnSno in vDebitNote, and a failing
                    // manual-number query is ignored as in the journal cases.
                    case "Debit Note":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Debit Note' and CompId='" + GeneralClass.CompID + @"' 
                                       and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(DnSno)+1 as maxid from vDebitNote where CompId='" + GeneralClass.CompID + @"' 
                                and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Debit Note' and CompId='" + GeneralClass.CompID + @"' 
                                        and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        try
                        {
                            // This query converts VouManNo to INT before taking the maximum,
                            // like the receipt, payment, contra and journal queries.
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vDebitNote where CompId='" + GeneralClass.CompID +
                                    @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vDebitNote");
                        }
                        catch (Exception ex) { }
                        break;
                    // Credit notes take their serial from CnSno in vCreditNote, and a failing
                    // manual-number query is ignored as in the journal cases.
                    case "Credit Note":
                        SQLSeries = @" Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Credit Note' and CompId='" + GeneralClass.CompID + @"' 
                                       and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        sql = @" Select max(CnSno)+1 as maxid from vCreditNote where CompId='" + GeneralClass.CompID + @"' 
                                and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        SQLStarting = @" Select starting from mSeries where Type='Credit Note' and CompId='" + GeneralClass.CompID + @"' 
                                        and FnYrCode='" + GeneralClass.FnYrCode + @"' ";
                        try
                        {
                            if (!FillSeriasButNotManualNo)
                                txtVouNoManual.Text = GeneralClass.FindCode(@"Select MAX(CONVERT(INT, VouManNo))+1 from vCreditNote where CompId='" + GeneralClass.CompID +
                                     @"' and FnYrCode='" + GeneralClass.FnYrCode + @"' ", "vCreditNote");
                        }
                        catch (Exception ex) { }
                        break;
                    // An unknown type only shows a warning here; the empty query strings still
                    // reach the code below.
                    default:
                        MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                #region
                dtRecords = new DataTable();
                // dtRecords holds the series format row, whose columns 0 to 4 are Prefix, Suffix,
                // Digit, Starting and Preview in the order the indexes below rely on.
                dtRecords = SelectionQuery(SQLSeries);
                dtTemp = new DataTable();
                // dtTemp holds a single row with maxid, the next serial or DBNull when the table
                // has no vouchers yet for this company and year.
                dtTemp = SelectionQuery(sql);


                string FindCode = "";
                // No voucher yet this year: when the serial is automatic, the series' Starting
                // value becomes the first serial. It must convert to Int32; otherwise the outer
                // catch reports the series as missing.
                if (dtTemp.Rows[0][0] is DBNull)
                {
                    if (!ManualSnoReq)
                    {
                        FindCode = GeneralClass.FindCode(SQLStarting, "mSeries");
                        dtTemp.Rows[0][0] = Convert.ToInt32(FindCode);
                    }
                }
                // The cell can still be DBNull here only when ManualSnoReq stopped the block above
                // from filling it. The Preview text from mSeries is then shown as the voucher
                // number instead of a built one.
                if (dtTemp.Rows[0][0] is DBNull)
                {
                    if (dtRecords.Rows.Count > 0)
                    {
                        txtVoucherNo.Text = dtRecords.Rows[0][4].ToString();
                        if (!ManualSnoReq) txtSno.Text = dtTemp.Rows[0][0].ToString();
                    }

                }
                else
                {
                    // Automatic serial: makeSeries gets Prefix, Suffix and Digit as strings plus
                    // the serial, for example 42 for the next receipt, and the same serial is
                    // shown in txtSno.
                    if (!ManualSnoReq)
                    {
                        txtVoucherNo.Text = GeneralClass.makeSeries(dtRecords.Rows[0][0].ToString(), dtRecords.Rows[0][1].ToString(), dtRecords.Rows[0][2].ToString(),
                            Convert.ToInt32(dtTemp.Rows[0][0]));
                        txtSno.Text = dtTemp.Rows[0][0].ToString();
                    }
                    else
                    {
                        // Manual serial: the number the user typed in txtSno drives makeSeries
                        // instead of maxid, so txtSno must hold a whole number here or the outer
                        // catch fires.
                        txtVoucherNo.Text = GeneralClass.makeSeries(dtRecords.Rows[0][0].ToString(), dtRecords.Rows[0][1].ToString(), dtRecords.Rows[0][2].ToString(),
                          Convert.ToInt32(txtSno.Text));
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Reached on any failure above, most often when mSeries has no row for this type,
                // company and year, so dtRecords.Rows[0] does not exist. The voucher number is
                // blanked so that no stale number stays on screen.
                MessageBox.Show("Check Series, Series Not Created, \n \n Make from Admin >> Series (Select Type " + cbVoucherType.Text + ")", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtVoucherNo.Text = "";
            }
        }

        /// <summary>
        /// Runs an insert, update or delete statement on the shared GeneralClass.con. OleDbCommand
        /// needs that connection to be open already, no transaction is attached, and any error goes
        /// straight to the caller.
        /// </summary>
        void InsUpDeleCall(string SQL1)
        {
            OleDbCommand cmd = new OleDbCommand(SQL1);
            cmd.Connection = GeneralClass.con;
            cmd.CommandType = CommandType.Text;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Sets LedgReptAvl to true when two or more rows of dgv1 hold the same value in column 6.
        /// Example: codes A, B, A give 2 distinct values against 3 rows, so the result is true.
        /// Empty cells read as null and are compared as well, so two blank rows also count as a
        /// repeat. A cell value that is not a string makes the cast throw.
        /// </summary>
        void CheckRepeatLedgers()
        {
            string[] LedCode = new string[dgv1.RowCount];
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                LedCode[i] = (string)dgv1.Rows[i].Cells[6].Value;
            }

            string[] s1 = LedCode.Distinct().ToArray();
            if (s1.Count() == dgv1.RowCount) LedgReptAvl = false; else LedgReptAvl = true;
        }

        /// <summary>
        /// Loads the entry types into dtVouEntTypes and lists only their names in the combo, in the
        /// same name order. A combo index therefore matches the row index in dtVouEntTypes, which
        /// is where the matching code is kept.
        /// </summary>
        void fillVoucherEntryTypes()
        {
            SQL = " Select VouEntTypCode, VoucherEntryType from dbo.mVoucherEntryTypes Order By VoucherEntryType ";
            dtVouEntTypes = GeneralClass.SelectionQuery(SQL);
            cbVoucherEntryType.Items.Clear();
            if (dtVouEntTypes.Rows.Count > 0)
            {
                for (int i = 0; i < dtVouEntTypes.Rows.Count; ++i)
                {
                    cbVoucherEntryType.Items.Add(dtVouEntTypes.Rows[i][1].ToString());
                }
            }
        }

        /// <summary>
        /// Brings the form back to a blank new voucher for the type in cbVoucherType. The reset
        /// must run before fillSeries, because fillSeries reads the flags set here and writes into
        /// the boxes cleared here.
        /// </summary>
        public void RefreshForm()
        {
            try
            {
                // Bill rows with a credit amount go to dtPurDueDates and rows with a debit amount
                // go to dtSalDueDates, each ordered by ledger code.
                SQL = " Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaCredit > 0 Order By PlaLdgCode ";
                dtPurDueDates = GeneralClass.SelectionQuery(SQL);

                SQL = " Select PlaLdgCode,PlaInvoiceNo,PlaDueDate from tParLedgBillAdjust Where PlaDebit > 0  Order By PlaLdgCode ";
                dtSalDueDates = GeneralClass.SelectionQuery(SQL);

                dgvTaxDetails.Rows.Clear();
                dgvHsnAdded.Rows.Clear();
                pnlHsn.Visible = false;
                // Only tax rows with a non-empty CgstAmtCode are kept in dtTaxMas.
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode from mTax Where CgstAmtCode !='' Order By TaxCode ";
                dtTaxMas = GeneralClass.SelectionQuery(SQL);

                panelPrint.Visible = false;
                BankRecUpdateOnly = false;
                fillLedgDet();
                lblAdvance.Text = "";
                // ManualSnoReq is cleared before fillSeries runs, so the serial comes from the
                // database rather than from txtSno.
                ManualSnoReq = false;
                CancelMode = false;
                txtParty.Enabled = true;

                // This writes into row 0 before the grid is cleared, so dgv1 needs at least one
                // row here. Otherwise the outer catch shows the error and the rest of the reset is
                // skipped.
                dgv1.Rows[0].Cells[2].Value = "";
                txtChNo.Text = "";
                dtpChDate.Value = System.DateTime.Now;

                pnlDuesAdjustment.Visible = false;
                dgvDuePending.Rows.Clear();
                dgvDueSelected.Rows.Clear();
                dgvTaxDetails.Rows.Clear();
                pnlLedger.Visible = false;
                txtParty.Text = "";
                txtDebit.Text = "0.00";
                txtCredit.Text = "0.00";
                AmtForAdjst = 0;
                dgv1.Columns[6].Visible = false;
                StatusCheck = false;
                dtpVoucherDate.Visible = true;
                dgvList.Visible = false;
                txtSno.Visible = false;
                panelCheque.Visible = false;
                dgv1.Rows.Clear();
                txtNarration.Text = "";
                txtVouNoManual.Text = "";
                txtTotalDr.Text = "0.00";
                txtTotalCr.Text = "0.00";
                DrTotal = 0;
                CrTotal = 0;
                lblGstType.Visible = false;
                cbGstType.Visible = false;
                cbGstRegType.Visible = false;
                cbGstType.SelectedIndex = 0;
                cbGstRegType.SelectedIndex = 0;

                if (GeneralClass.VoucherEntryTypeReqrd == "False")
                {
                    lblVoucherEntryType.Visible = false;
                    cbVoucherEntryType.Visible = false;
                }
                // Cleared so that fillSeries also works out the manual voucher number again after
                // txtVouNoManual was blanked above.
                FillSeriasButNotManualNo = false;

                fillSeries();


                fillVoucherEntryTypes();
                fillHsnCodes();

                // Index 1 is the default side, and only Payment and Debit Note switch to index 0.
                cbTypeDrCr.SelectedIndex = 1;

                switch (cbVoucherType.Text)
                {
                    case "Receipt":
                    case "Receipt (Other)":
                        cbTypeDrCr.SelectedIndex = 1;
                        break;
                    case "Payment":
                        cbTypeDrCr.SelectedIndex = 0;
                        break;
                    case "Contra":
                        cbTypeDrCr.SelectedIndex = 1;
                        break;
                    case "Journal":
                    case "Journal (Tax Adjustment)":
                        cbTypeDrCr.SelectedIndex = 1;
                        break;
                    // Under the GST tax pattern, GST Inward journals and debit and credit notes
                    // show the GST type and registration combos, with the GST type set to index 2.
                    // Only GST Inward also shows the tax details grid.
                    case "Journal (GST Inward)":
                        cbTypeDrCr.SelectedIndex = 1;
                        if (GeneralClass.TaxPattern == "GST")
                        {
                            lblGstType.Visible = true;
                            cbGstType.Visible = true;
                            cbGstType.SelectedIndex = 2;
                            cbGstRegType.Visible = true;
                            dgvTaxDetails.Visible = true;
                        }
                        cbVoucherType.Focus();
                        break;
                    case "Debit Note":
                        cbTypeDrCr.SelectedIndex = 0;
                        if (GeneralClass.TaxPattern == "GST")
                        {
                            lblGstType.Visible = true;
                            cbGstType.Visible = true;
                            cbGstType.SelectedIndex = 2;
                            cbGstRegType.Visible = true;
                        }
                        break;
                    case "Credit Note":
                        cbTypeDrCr.SelectedIndex = 1;
                        if (GeneralClass.TaxPattern == "GST")
                        {
                            lblGstType.Visible = true;
                            cbGstType.Visible = true;
                            cbGstType.SelectedIndex = 2;
                            cbGstRegType.Visible = true;
                        }
                        break;
                    default:
                        MessageBox.Show("Please Select Correct Option", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
                cbVoucherType.Focus();

                // Any user other than ADMIN must have a save right for this voucher type. The name
                // is compared after trimming and upper-casing, so case and spaces do not matter.
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        // Single throws when dtUsrAuthAssigned has no row for this type or more
                        // than one, and that failure also lands in the catch as not authorised.
                        DataRow dr = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == cbVoucherType.Text).Single();
                        if (Convert.ToBoolean(dr["OpSave"]) == false) throw new Exception("You Are Not Authorised To Use This Option");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("YOU ARE NOT AUTHORISED TO   SAVE   !!!   " + cbVoucherType.Text + "  !!! ", "WARNING !!! " + lblHeader.Text + " !!! ",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // The form is hidden first, and Close is queued with BeginInvoke so it
                        // runs after the current call returns rather than while RefreshForm is
                        // still on the stack.
                        this.Hide();
                        this.BeginInvoke(new MethodInvoker(this.Close));
                    }
                }

            }
            catch (Exception exp)
            {
                // Any other failure during the reset is shown as its message, and the form stays
                // open with whatever had been reset up to that point.
                MessageBox.Show(exp.Message,"Warning",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
    }
}
