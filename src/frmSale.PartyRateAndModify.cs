/*
 * Keeps a per-party rate master in step with the sale grid, and runs the checks and lookups that
 * come before an existing sale invoice or challan is modified. MODIFY confirms the edit, enforces
 * user permission and the allowed edit window, and fills shared form fields: party, cash/bank
 * ledger, state, GST type, dates and ledger codes. It also snapshots old order-linked and
 * serial-number lines, then hands off to SaleBillChhModify with the Local/Central tax field.
 * PartyWiseRateMasterUpdate reads CodeParty and DateInvoice from those same fields, so they must
 * hold the current bill's values when it runs. Failures are raised as exceptions and shown in one
 * message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Drawing.Printing;
using System.Globalization;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace DRATAVIO
{
    public partial class frmSale : System.Windows.Forms.Form, ICommon
    {
        #region User_Functions
        /// <summary>
        /// Upserts one mPartyWiseRate row per filled grid line for the current party and company:
        /// existing party+product rows get the new rate and discount, missing ones are inserted
        /// with a freshly numbered code. The loop stops before the last grid row, and rows whose
        /// DcSr cell is null are skipped.
        /// </summary>
        private void PartyWiseRateMasterUpdate()
        {
            //' check wheather entry exists in rate master for the Price List
            for (int i = 0; i < dgv1.Rows.Count - 1; i++)
            {
                if (dgv1.Rows[i].Cells["DcSr"].Value != null)
                {
                    // Single quotes are doubled so product codes containing an apostrophe do not
                    // break the string literal in the SQL text.
                    string prdCode = dgv1.Rows[i].Cells["DcPrdCode"].Value.ToString().Trim().Replace("'", "''");
                    // Invariant culture keeps a dot as the decimal separator, so a rate of 12,5
                    // typed under a comma culture goes into the SQL as 12.5 rather than splitting
                    // into two values.
                    string rate = Convert.ToDecimal(dgv1.Rows[i].Cells["DcRates"].Value).ToString(CultureInfo.InvariantCulture);
                    string disc = Convert.ToDecimal(dgv1.Rows[i].Cells["DcDisc"].Value).ToString(CultureInfo.InvariantCulture);
                    // The lookup is keyed on party, product and company together, so the same
                    // product can carry different rates for different parties.
                    SQL = " Select PwrCode from mPartyWiseRate Where PwrLdgCode='" + CodeParty + "' and " +
                        " PwrPrdCode='" + prdCode + "' and CompID='" + GeneralClass.CompID + "' ";
                    DataTable dt = new DataTable();
                    dt = GeneralClass.SelectionQuery(SQL);

                    // if rate exists update the rates
                    if (dt.Rows.Count > 0 && dt.Rows[0][0] != null)
                    {
                        // Only rate and discount are changed on an existing row; its code, serial
                        // and date stay as first inserted.
                        this.SQL = " Update mPartyWiseRate Set PwrRate=" + rate + ", PwrDisc=" + disc + " " +
                            " Where PwrLdgCode='" + CodeParty + "' and  PwrPrdCode='" + prdCode + "' and CompID='" + GeneralClass.CompID + "' ";
                        GeneralClass.InsUpDeleCall(SQL);
                    }
                    // if no rate Insert it
                    else
                    {
                        // CNo keeps its starting value of 1 only if the reader returns no rows; an
                        // empty table gives a NULL max and so 10001.
                        float CNo = 1, ID;
                        // The next code is taken from the highest PwrCode in the whole table, not
                        // only this company's rows, and its last five characters are treated as a
                        // number.
                        var strMConn = "Select right(max(PwrCode),5) from mPartyWiseRate";
                        var cmd = new OleDbCommand(strMConn, GeneralClass.con) { CommandType = CommandType.Text };
                        using (var dr = cmd.ExecuteReader())
                        {
                        if (dr.HasRows == true)
                        {
                            while (dr.Read() == true)
                            {
                                // An empty table makes max() return NULL, so numbering starts at
                                // 10001 and the first code becomes PWR10001.
                                if (dr.IsDBNull(0) == true)
                                {
                                    CNo = 10001;
                                }
                                else
                                {
                                    // Example: max code PWR10042 gives right-five text 10042,
                                    // parsed as 10042 and incremented to 10043, so the new code is
                                    // PWR10043.
                                    ID = Convert.ToSingle(dr.GetValue(0).ToString());
                                    CNo = ID + 1;
                                }
                            }
                        }
                        }
                        var PwrCode = "PWR" + CNo;

                        // Column order is positional: company, code, party, line serial (i + 1),
                        // product, rate, discount, two zero fields and DateInvoice. The statement
                        // therefore depends on the table's column order and count.
                        this.SQL = " Insert into mPartyWiseRate values ('" + GeneralClass.CompID + "','" + PwrCode + "','" + CodeParty + "', '" + (i + 1) + "'," +
                            "'" + prdCode + "',  " + rate + ", " + disc + "," +
                            " '" + 0 + "','" + 0 + "', '" + DateInvoice + "') ";    // CreditLimit  & Credit Days will be 0
                        GeneralClass.InsUpDeleCall(SQL);
                    }
                }
            }
        }
        /// <summary>
        /// Drives modification of the bill currently loaded on the form. It walks through
        /// confirmation, permission and age checks, ledger and tax resolution, and old-line
        /// snapshots before calling SaleBillChhModify. Any exception along the way aborts the whole
        /// sequence and is shown to the user; fields already assigned before the failure keep their
        /// new values.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                // StatusCheck false means the form is not holding a saved bill to modify, so only
                // a warning is shown.
                if (StatusCheck)
                {
                    DialogResult YesNo4;
                    YesNo4 = System.Windows.Forms.DialogResult.Yes;
                    // In AllBillsReSaveMode the confirmation is skipped and YesNo4 stays Yes, so
                    // bulk re-saving runs without prompts.
                    if (!AllBillsReSaveMode)
                       YesNo4 = MessageBox.Show("Are you sure to MODIFY SALE " + cbSaTypeBCH.Text + " ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (YesNo4 == System.Windows.Forms.DialogResult.Yes)
                    {
                        // The ADMIN user bypasses both the permission flag and the day limit. The
                        // comparison is case-insensitive and ignores surrounding spaces.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Check For Modification Permission
                            DataRow AuthRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == Name).Single();
                            // Single() requires exactly one authorisation row for this form's
                            // Name. No row or duplicate rows throw, which the catch below reports
                            // as an error message.
                            if (!Convert.ToBoolean(AuthRow["OpModify"]))
                                throw new Exception("You Are Not Authorised To Use This Option");

                            // check whether modification is allowed after the permitted days from entry date
                            int ModifyAfterDays = Convert.ToInt32(AuthRow["OpModifyDays"]);
                            DateTime dt = System.DateTime.Now;
                            // Index 0 of cbSaTypeBCH reads the date from the invoice table; any
                            // other index reads it from the challan table.
                            if (cbSaTypeBCH.SelectedIndex == 0)
                                dt = Convert.ToDateTime(GeneralClass.FindCode("Select SalInvoiceDate from tSale " +
                                    "Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' ", "tSale"));
                            else
                                dt = Convert.ToDateTime(GeneralClass.FindCode("Select SchChallanDate from tSaleChallan " +
                                    "Where SchChallanNo='" + txtInvoice.Text.Replace("'", "''") + "' ", "tSaleChallan"));
                            // TimeSpan.Days counts whole days only, so an entry made 7 days and 20
                            // hours ago counts as 7. With ModifyAfterDays 7 it is still allowed;
                            // at 8 days it is rejected.
                            int Days = (System.DateTime.Now - dt).Days;   // days diff for modification 
                            if (Days > ModifyAfterDays)
                                throw new Exception(" Modification not allowed after " + ModifyAfterDays + " Day(s) From Entry Date ");
                        }

                        // The incentive dialog reads its inputs from ClassForLocVar and
                        // GeneralClass.repvar, so those are set before it opens. The total it
                        // leaves in SaleIncentiveTot is copied back afterwards.
                        if (GeneralClass.IncentiveStaffWiseInSaleReqrd)
                        {
                            ClassForLocVar.SaleGrandTotal = Convert.ToDecimal(txtGrand.Text);
                            GeneralClass.repvar = txtInvoice.Text;
                            ClassForLocVar.MessageBoxCallType = "Sale Incentive";
                            DialogResult NextAction = frmMessageBox.DisplayForm("PLEASE ENTER INCENTIVE STAFF WISE !!! ");
                            txtIncentiveOfMR.Text = ClassForLocVar.SaleIncentiveTot.ToString();
                        }

                        // Discount Calculation 
                        DiscCalc();

                        // for auto round
                        AutoRound();

                        //Get Party Ledger Code 
                        if (NewLedgerCreated)
                            fillAllLedgers();
                        // Card payment overrides the default cash-sale ledger. For non-party bills
                        // CashCode is replaced again by the resolved ledger code further down.
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        if (cbPayType.Text.Trim().Equals("Card"))
                            CashCode = GeneralClass.CardSaleLedgerCode;

                        // if cash received option is active and the paytype is cash recd amt should be entered else not
                        if (cbSaTypeBCH.SelectedIndex == 0 && cbInvoiceType.SelectedIndex == 1 && cbPayType.Text.Trim().Equals("Cash"))
                        {
                            // The cash-received prompt runs only for an invoice (not a challan) of
                            // invoice type 1 paid in cash. It gets the grand total through the
                            // shared ClassForLocVar field.
                            ClassForLocVar.SaleGrandTotal = Convert.ToDecimal(txtGrand.Text);
                            ClassForLocVar.MessageBoxCallType = "Cash Received";
                            DialogResult NextAction = frmMessageBox.DisplayForm("PLEASE ENTER CASH RECD. VALUE !!! ");
                        }

                        // Invoice type 1 posts to a named party ledger. Other types post to the
                        // cash, card, bank or Paytm ledger picked by pay type.
                        if (cbInvoiceType.SelectedIndex == 1)          // Party Ledger Code                
                        {
                            // The left join on mState brings in the party's state number, which
                            // later decides Local versus Central tax.
                            SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType from mLedger" +
                                " Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                            DataTable dt = GeneralClass.SelectionQuery(SQL);
                            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                            {
                                CodeParty = dt.Rows[0][0].ToString();
                                BalType = dt.Rows[0][2].ToString();
                                StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                                LedgerGstType = dt.Rows[0]["LdgGstType"].ToString();
                                // COMPOSITION is folded into REGISTERED, and any other or blank
                                // GST type becomes UNREGISTERED.
                                if (LedgerGstType.Trim().Equals("REGISTERED") || LedgerGstType.Trim().Equals("COMPOSITION"))
                                    LedgerGstType = "REGISTERED";
                                else
                                    LedgerGstType = "UNREGISTERED";
                            }
                            else
                                throw new Exception("Select Party Properly");
                        }
                        else
                        {
                            // Each pay type selects a different ledger: cash, card and Paytm by
                            // their configured codes, and cheque by the bank ledger named in
                            // cbBank.
                            if (cbPayType.Text.Trim().Equals("Cash"))
                                SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on " +
                                "mLedger.SttCode=mState.SttCode Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ";
                            else if (cbPayType.Text.Trim().Equals("Card"))
                                SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on " +
                                "mLedger.SttCode=mState.SttCode Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ";
                            else if (cbPayType.Text.Trim().Equals("Cheque"))
                                SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on " +
                                "mLedger.SttCode=mState.SttCode Where Party='" + cbBank.Text.Replace("'", "''") + "' ";
                            else if (cbPayType.Text.Trim().Equals("Paytm"))
                                SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Party from mLedger Left Join mState on " +
                                "mLedger.SttCode=mState.SttCode Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ";
                            DataTable dt = GeneralClass.SelectionQuery(SQL);
                            if (dt.Rows.Count > 0 && dt.Rows[0][0].ToString() != "")
                            {
                                CodeParty = dt.Rows[0][0].ToString();
                                BalType = dt.Rows[0][2].ToString();
                                // A missing state on the selected cash, card or bank ledger is
                                // reported by that ledger's name, since StateNo is needed for the
                                // tax decision.
                                if (!(dt.Rows[0]["SttNo"] is DBNull))
                                    StateNo = Convert.ToInt32(dt.Rows[0]["SttNo"]);
                                else
                                    throw new Exception("Please Select State In Ledger of " + dt.Rows[0]["Party"].ToString());
                                // For non-party bills the cash/bank ledger itself acts as the
                                // counter ledger, so CashCode follows CodeParty.
                                CashCode = CodeParty;
                            }
                            else
                                throw new Exception("Check Cash/Card/Bank Ledger Properly");

                            // With no party ledger to read, GST status comes from whether a
                            // registration/TIN number was typed on the form.
                            if (txtRegTinNo.Text.Trim() != "")
                                LedgerGstType = "REGISTERED";
                            else
                                LedgerGstType = "UNREGISTERED";
                        }

                        // check for bank rec if cheque
                        if (cbPayType.Text.Trim().Equals("Cheque"))
                        {
                            // A cheque sale may already have a bank reconciliation row under the
                            // invoice number for this company and financial year.
                            SQL = " Select BrTranNo, BrClearDate from tBankReconciliation" +
                                " Where BrTranType='Receipt Ag. Sale' and BrTranNo='" + txtInvoice.Text.Replace("'", "''") + "' and " +
                                " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            DataTable dtBank = GeneralClass.SelectionQuery(SQL);
                            if (dtBank.Rows.Count > 0)
                            {
                                if (!(dtBank.Rows[0][0] is DBNull))
                                {
                                    // BankRecUpdateOnly is left true for later steps whenever a
                                    // reconciliation row exists for this cheque sale.
                                    BankRecUpdateOnly = true;
                                    if (!GeneralClass.BankEntiesEditableAfterReconcReqrd)
                                    {
                                        // Unless editing after reconciliation is enabled, any
                                        // clear date other than 1900-01-01 blocks the
                                        // modification.
                                        if (Convert.ToDateTime(dtBank.Rows[0]["BrClearDate"]) != Convert.ToDateTime("1900-01-01 00:00:00"))
                                            throw new Exception("Bank Reconciled Against This Entry, Can't Be Changed");
                                    }
                                }
                            }
                        }

                        // Find Tax pattern inside/outside
                        string m = "VAT", ReturnField = "";
                        // Under the VAT pattern the tax type is read from the tax name's first
                        // three characters. Under any other pattern it is decided by state.
                        if (GeneralClass.TaxPattern.Equals("VAT"))
                        {
                            // In pharma all row should be of same tax so check first row only
                            if (GeneralClass.CompTaxType == "PROD")
                            {
                                // Product-wise taxing reads only grid row 0, column 13, so the
                                // first line decides for the whole bill.
                                if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo(m) == 0)
                                    ReturnField = "Local";
                                else
                                    ReturnField = "Central";
                            }
                            else
                            {
                                // bill wise
                                if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(m) == 0)
                                    ReturnField = "Local";
                                else
                                    ReturnField = "Central";
                            }
                        }
                        else
                        {
                            // A party in the company's own state is Local, for example company
                            // state 24 and party state 24; a different state number gives Central.
                            if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                                ReturnField = "Local";
                            else
                                ReturnField = "Central";

                            // Retail bills (invoice type 0) are always Local, whatever state the
                            // ledger carries.
                            if (cbInvoiceType.SelectedIndex == 0)   // For Retail Bill
                                ReturnField = "Local";
                        }

                        // Date
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        // Order, challan and LR dates are joined from year, month and day without
                        // zero padding, so single-digit months and days stay one digit. The
                        // service due date below is zero-padded.
                        DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        // An unchecked service due date is stored as 1900-01-01.
                        if (dtpServiceDueOn.Checked)
                            ServiceDueDate = dtpServiceDueOn.Value.ToString("yyyy-MM-dd");
                        else
                            ServiceDueDate = "1900-01-01";

                        // All optional ledger codes are cleared first, so a combo left blank on
                        // this edit cannot inherit a code from an earlier run.
                        CodeTpt = ""; DoctCode = ""; MRCode = ""; ExtraCode = ""; FreightCode = ""; OtherCode = ""; MiscCode = ""; DelvLdgCode = ""; CodeTcs = "";
                        if (cbTransporter.Text.Trim() != "")
                        {
                            // Combo text is matched exactly, without trimming, against the cached
                            // table. First() throws when no row matches, which ends the
                            // modification with an error message.
                            CodeTpt = (from DataRow d in dtTransporter.AsEnumerable()
                                      where d["Transporter"].ToString() == cbTransporter.Text
                                      select d["TptCode"]).First().ToString();
                        }
                        if (cbDoctor.Text.Trim() != "")
                        {
                            DoctCode = (from DataRow d in dtDoctors.AsEnumerable()
                                        where d["Doctor"].ToString() == cbDoctor.Text
                                        select d["DoctCode"]).First().ToString();
                        }
                        if (cbMR.Text.Trim() != "")
                        {
                            MRCode = (from DataRow d in dtMRs.AsEnumerable()
                                      where d["Party"].ToString() == cbMR.Text
                                      select d["LdgCode"]).First().ToString();
                        }
                        if (cbExtra.Text.Trim() != "")
                        {
                            ExtraCode = (from DataRow d in dtLedgers.AsEnumerable()
                                         where d["Party"].ToString() == cbExtra.Text
                                         select d["LdgCode"]).First().ToString();
                        }
                        if (cbFreight.Text.Trim() != "")
                        {
                            FreightCode = (from DataRow d in dtLedgers.AsEnumerable()
                                           where d["Party"].ToString() == cbFreight.Text
                                           select d["LdgCode"]).First().ToString();
                        }
                        if (cbOther.Text.Trim() != "")
                        {
                            OtherCode = (from DataRow d in dtLedgers.AsEnumerable()
                                         where d["Party"].ToString() == cbOther.Text
                                         select d["LdgCode"]).First().ToString();
                        }
                        if (cbMisc.Text.Trim() != "")
                        {
                            MiscCode = (from DataRow d in dtLedgers.AsEnumerable()
                                        where d["Party"].ToString() == cbMisc.Text
                                        select d["LdgCode"]).First().ToString();
                        }
                        if (cbDelivery.Text.Trim() != "")
                        {
                            // Delivery ledgers are looked up in dtAllLedgers, while extra,
                            // freight, other and misc charges use dtLedgers.
                            DelvLdgCode = (from DataRow d in dtAllLedgers.AsEnumerable()
                                           where d["Party"].ToString() == cbDelivery.Text
                                           select d["LdgCode"].ToString()).First();
                        }
                        if (cbTCS.Text.Trim() != "")
                        {
                            CodeTcs = (from DataRow d in dtTcsTaxMas.AsEnumerable()
                                       where d["TaxName"].ToString() == cbTCS.Text
                                       select d["TaxCode"].ToString()).First();
                        }
                        // Discount and round-off always post to the company-wide configured
                        // ledgers.
                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;

                        //Validations before Save/Modification/
                        validation();

                        // Find Code of the Selected Tax if the pattern is Bill wise
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            // Bill-wise taxing takes the tax and excise codes from the names
                            // picked in the two combos.
                            TaxCode = (from DataRow d in dtTaxMasters.AsEnumerable()
                                       where d["TaxName"].ToString() == cbTax.Text
                                       select d["TaxCode"]).First().ToString();
                            ExciseCode = (from DataRow d in dtExcMasters.AsEnumerable()
                                          where d["ExciseName"].ToString() == cbExcise.Text
                                          select d["ExcCode"]).First().ToString();
                        }
                        else
                        {
                            // Product Wise

                            if (Convert.ToDecimal(txtGrand.Text) > 0)
                            {
                                // Product-wise taxing uses the first row of the tax summary grid
                                // as the bill's tax code.
                                TaxCode = (from DataRow d in dtTaxMasters.AsEnumerable()
                                           where d["TaxName"].ToString() == dgvTaxDetails.Rows[0].Cells[0].Value.ToString()
                                           select d["TaxCode"]).First().ToString();

                                // For Retail Bill tax value may be zero
                                if (GeneralClass.TaxPattern == "VAT")
                                {
                                    // An excise code is looked up only under the VAT pattern;
                                    // under other patterns ExciseCode keeps whatever value it
                                    // already held.
                                    ExciseCode = (from DataRow d in dtExcMasters.AsEnumerable()
                                                  where d["ExciseName"].ToString() == dgvExciseDetails.Rows[0].Cells[0].Value.ToString()
                                                  select d["ExcCode"]).First().ToString();
                                }
                            }
                            else
                            {
                                // A zero grand total clears both codes, so the summary grids,
                                // which may be empty then, are not read.
                                TaxCode = ""; ExciseCode = "";
                            }
                        }

                        // Effecting Changes in case net amt is not equal to old net amt
                       
                        double NetDiff = Convert.ToDouble(txtGrand.Text) - Convert.ToDouble(txtOldTotal.Text);

                        // ORDER CHK - TO CHECK WHETHER OLD QTY IS REQRD, ADJ TO ORDER

                        SQL = " Select SalPrdCode, SalQty, SalFree, SalOrderNo from tSaleDetail Where SalOrderNo!='NA'" +
                              " and SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and  CompID='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        // Old detail lines linked to an order (SalOrderNo not 'NA') are captured
                        // before any change, so their quantities are known for order adjustment.
                        dtOrderAdjust = GeneralClass.SelectionQuery(SQL);

                        // In Case When Serial No Required (Mobile,Cycle,Generator),  Get Existing Serial Nos
                        if (GeneralClass.SaleDetailOnRetailReqrd == "True")
                        {
                            // The setting is compared as the string "True". The existing serial
                            // numbers of the bill are captured before it is rewritten.
                            SQL = " Select SalPrdCode, SerialNo, SalQty from tSaleDetailSerialOnRetail Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and " +
                                " CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            dtSaleDetOnRet = GeneralClass.SelectionQuery(SQL);
                        }

                        // Example: old total 1000 and new grand total 1050.50 give a difference of
                        // 50.5, so the user must confirm. Equal totals go straight to the
                        // modification.
                        if (NetDiff != 0)
                        {
                            DialogResult YesNo;
                            YesNo = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n" +
                                " Grand Total = " + Math.Round(Convert.ToDecimal(txtGrand.Text), 2) + " \n\n" +
                                " D I F F E R E N C E = " + NetDiff + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Error);

                            // Answering No abandons the modification silently; the snapshots and
                            // fields already set remain on the form.
                            if (YesNo == System.Windows.Forms.DialogResult.Yes)
                            {
                                SaleBillChhModify(ReturnField);
                            }
                        }
                        else
                        {
                            SaleBillChhModify(ReturnField);
                        }
                    }
                }
                else
                    MessageBox.Show("Running in SAVE mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            }
            catch (Exception Exc)
            {
                // Every failure, from permission and day-limit checks to lookup misses, ends here
                // as a single Stop message and is not rethrown.
                MessageBox.Show(Exc.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion
    }
}
