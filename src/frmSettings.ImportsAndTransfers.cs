/*
 * Partial frmSettings code for three jobs: the import tab, the year-transfer buttons and the SAVE
 * buttons of several settings tabs. On the import tab, choosing a branch stores its CompID, and
 * choosing "Tax Master" loads that company's mTax rows into dtTaxMasterImport and the grid.
 * btnSaveImport_Click then copies the ticked rows into the current company under new codes, so a
 * branch and the option must be chosen before saving. The transfer buttons close the shared
 * GeneralClass.con and reopen it on the new year's catalog, clear any earlier opening rows if the
 * user agrees, and rebuild them. SaveOpeningLedger carries one ledger's closing balance across
 * from the older database. The settings savers each run one positional UPDATE keyed by
 * GeneralClass.CompID and FnYrCode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The ledger and product lists frmSettings's tabs fill, the handlers its designer wires, and
    /// the savers its year-transfer code calls.
    /// </summary>
    public partial class frmSettings : Form, ICommon
    {
        DataTable dtCashLedgers = null, dtCardLedgers = null, dtDutiesAndTaxLedgers = null, dtProducts = null, dtPartyVatOpening = null;
        string CodePrd = "", FeulLedgerCodeChallan = "", pub_CurrgroupIDRef = "";
        Panel DtlPanel = null;

        /// <summary>Stores offered as the default store for replacements (StoreId, Store).</summary>
        private void fillStoreForReplacementDefault()
        {
            // Combo items are added in the table's row order, so item i is row i of
            // dtStoresForReplDef and a selected index maps straight back to its StoreId. Sorting
            // or reordering the combo would break that mapping.
            dtStoresForReplDef = GeneralClass.SelectionQuery(" Select StorCode as StoreId, Store from mStore Order by Store ");
            // Cleared first so a refill replaces the list instead of appending a second copy of
            // every store.
            cbDefaultStoreForReplacement.Items.Clear();
            foreach (DataRow r in dtStoresForReplDef.Rows)
                cbDefaultStoreForReplacement.Items.Add(r["Store"].ToString());
        }

        /// <summary>The import tab: the other companies (branches) masters can be taken from.</summary>
        private void RefreshImports()
        {
            // The current company is left out, so a company can't be offered as its own import
            // source. OleDb binds ? placeholders by position, so parameters must be added in the
            // order the marks appear.
            OleDbCommand cmd = new OleDbCommand(" Select CompID, cName from Company Where CompID<>? Order By cName ", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            // A fresh table on each refresh, kept in step row-for-row with cbBranchImport's items,
            // which is what the SelectedIndexChanged handler indexes into.
            dtBranchImport = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dtBranchImport);
            cbBranchImport.Items.Clear();
            foreach (DataRow r in dtBranchImport.Rows)
                cbBranchImport.Items.Add(r["cName"].ToString());
        }

        private void cbBranchImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is chosen (for example right after the items are
            // cleared). OtherCompIdForImport then keeps whatever value it had before.
            if (cbBranchImport.SelectedIndex >= 0)
                OtherCompIdForImport = dtBranchImport.Rows[cbBranchImport.SelectedIndex]["CompID"].ToString();
            // The option handler runs again after every branch change, so the grid always lists
            // the newly chosen branch's heads and no ticks are carried over from the previous
            // branch.
            cbOptionsImport_SelectedIndexChanged(sender, e);
        }

        /// <summary>"Tax Master" lists the chosen branch's heads in the grid (Sr, name, Select, code).</summary>
        private void cbOptionsImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The grid is emptied for every option. Any option text other than "Tax Master" leaves
            // it empty and does not reload dtTaxMasterImport.
            dgvOptionsImport.Rows.Clear();
            if (cbOptionsImport.Text == "Tax Master")
            {
                // Select * keeps every column of mTax. The import reuses that full column list as
                // the insert's column list, so copied rows carry all fields.
                OleDbCommand cmd = new OleDbCommand(" Select * from mTax Where CompId=? Order By TaxName ", GeneralClass.con);
                cmd.Parameters.AddWithValue("?", OtherCompIdForImport);
                dtTaxMasterImport = new DataTable();
                new OleDbDataAdapter(cmd).Fill(dtTaxMasterImport);
                foreach (DataRow r in dtTaxMasterImport.Rows)
                    dgvOptionsImport.Rows.Add(dgvOptionsImport.Rows.Count + 1, r["TaxName"], false, r["TaxCode"]);
            }
        }

        /// <summary>Copies the heads ticked in the grid from the chosen branch's tax master into this company, once IMPORT is typed.</summary>
        private void btnSaveImport_Click(object sender, EventArgs e)
        {
            // The text is trimmed and upper-cased before the comparison, so " import " is
            // accepted. Anything else shows the message and returns before any database write.
            if (!txtPasswordImport.Text.ToUpper().Trim().Equals("IMPORT"))
            {
                MessageBox.Show("Please Enter Right Password", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Stays null until "Tax Master" has been loaded for some branch. In that case the
            // method returns silently with no message.
            if (dtTaxMasterImport == null) return;
            // One column list drives both the insert's column names and its parameters, which
            // keeps the two in the same order.
            List<string> cols = dtTaxMasterImport.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
            // Convert.ToBoolean turns an unset (null) check cell into false, so untouched rows are
            // not taken. The result is the list of codes of the ticked rows.
            List<string> ticked = dgvOptionsImport.Rows.Cast<DataGridViewRow>().Where(g => Convert.ToBoolean(g.Cells[DcSelect.Index].Value)).Select(g => g.Cells[DcCode.Index].Value.ToString()).ToList();
            // Rows are chosen by their original TaxCode and listed before the loop below rewrites
            // each chosen row's code.
            foreach (DataRow r in dtTaxMasterImport.Rows.Cast<DataRow>().Where(t => ticked.Contains(t["TaxCode"].ToString())).ToList())
            {
                // A head whose name the company lists already (every company's under joint masters) is not taken twice, as the
                // bill screens find a head by its name. The others take the next free code, as the Tax master numbers a new one,
                // since the views join mTax by its code alone.
                OleDbCommand cmdNameTaken = new OleDbCommand(" Select TaxName from mTax Where TaxName=? " + (GeneralClass.JointMastersReqrd == "False" ? "" : " and CompId=? "), GeneralClass.con);
                cmdNameTaken.Parameters.AddWithValue("?", r["TaxName"]);
                // The CompId parameter is added only when the SQL text got its extra "and
                // CompId=?", so the number of parameters always matches the number of
                // placeholders.
                if (GeneralClass.JointMastersReqrd != "False") cmdNameTaken.Parameters.AddWithValue("?", GeneralClass.CompID);
                // ExecuteScalar returns null when no row matches. Any match means the head already
                // exists, and the row is skipped without any notice.
                if (cmdNameTaken.ExecuteScalar() != null) continue;
                // The highest TaxCode is taken as text and its last five characters are kept. An
                // empty answer is treated as "no heads yet". Example: the highest code TAX10007
                // gives "10007", so the next code is TAX10008. This relies on every code having
                // the same prefix and five digits, so that text order equals numeric order.
                string max = GeneralClass.FindCode(" Select right(max(TaxCode),5) from mTax ", "mTax");
                // The new code is written into the DataRow itself, so the column loop below picks
                // it up with the other fields. The code is looked up again for each row, so
                // successive imports get TAX10008, TAX10009 and so on.
                r["TaxCode"] = "TAX" + (max == "" ? 10001 : Convert.ToInt32(max) + 1);
                // One ? per column, in the DataTable's column order, which must match the
                // parameter loop right below it.
                OleDbCommand cmd = new OleDbCommand(" Insert into mTax (" + string.Join(", ", cols) + ") values (" + string.Join(", ", cols.Select(c => "?")) + ") ", GeneralClass.con);
                foreach (string c in cols)
                    cmd.Parameters.AddWithValue("?", c.Equals("CompId", StringComparison.OrdinalIgnoreCase) ? GeneralClass.CompID : r[c]);
                // Each head is inserted on its own, with no transaction or try block. An error
                // partway through leaves the earlier heads inserted and lets the exception leave
                // the handler.
                cmd.ExecuteNonQuery();
            }
            // This message appears after the loop whatever happened, including when every ticked
            // head was skipped or nothing was ticked.
            MessageBox.Show("Imported Successfully");
        }

        private void chbIncentiveOnSaleProductWiseReqrd_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rbtnMfgExpDateUpdateTools_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnCreateNewDB_Click(object sender, EventArgs e)
        {
            // On Yes the master import runs, then the success box appears. Nothing here catches
            // errors, so the box shows only if the import call returns without throwing.
            if (MessageBox.Show("Do you want to Create New Database for (2020-21) ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                ImportMasterFromDratavioDataToDratavioData2021();
                MessageBox.Show("Database Created Successfully", "Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnTransferOpeningStockTo2020_21_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want Transfer Stock Balances in (2020-21) ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string con;
                // The shared connection is replaced, not just used. Every GeneralClass call from
                // here on, including the rest of the session, goes to the new year's catalog.
                // DataBaseName is set to match it.
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData2021";
                SQL = " Select * from mOpStock";
                DataTable dtTestData = GeneralClass.SelectionQuery(SQL);
                // Any existing opening-stock row means the transfer has run before. Running it
                // again without clearing would add a second set of openings.
                if (dtTestData.Rows.Count > 0)
                {
                    if (MessageBox.Show("Already Created !! Do you want to re-create ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The delete has no CompId filter, so it clears the opening stock of every
                        // company in that database. If the user answers No, existing rows stay and
                        // nothing new is created.
                        SQL = " Delete from mOpStock ";
                        GeneralClass.InsUpDeleCall(SQL);
                        // The matching 'Opening Stock' lines in the product ledger are removed
                        // too, so CreateOpeningStocks2021 starts from an empty state for both
                        // tables.
                        SQL = " Delete from tProductLedger Where PrdlTranType = 'Opening Stock' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        CreateOpeningStocks2021();
                    }
                }
                else
                    CreateOpeningStocks2021();
            }
        }

        private void btnTransferOpeningLedgerBalanceTo2020_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want Transfer Ledger Balances in (2020-21) ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string con;
                // Same connection switch as the stock transfer. The session stays on the new
                // year's database after this handler ends.
                GeneralClass.con.Close();
                con = "Provider=SQLOLEDB;Data Source=" + GeneralClass.ServerIpOrLocal + ";Integrated Security=SSPI;Connection Timeout=60;Initial Catalog=DratavioData2021;UserID=sa;Password=<password>";
                GeneralClass.con = new System.Data.OleDb.OleDbConnection(con);
                GeneralClass.con.Open();
                GeneralClass.DataBaseName = "DratavioData2021";
                SQL = " Select * from mOpLedger";
                DataTable dtTestData = GeneralClass.SelectionQuery(SQL);
                // Existing mOpLedger rows mean ledger openings were already transferred. The user
                // decides whether to wipe them and rebuild.
                if (dtTestData.Rows.Count > 0)
                {
                    if (MessageBox.Show("Already Created !! Do you want to re-create ?? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // All three opening stores are cleared before rebuilding: the opening
                        // master, the party-ledger 'Opening' lines and their bill adjustments.
                        // None of the deletes filters by company.
                        SQL = " Delete from mOpLedger ";
                        GeneralClass.InsUpDeleCall(SQL);
                        SQL = " Delete from tPartyLedger Where PLTranType='Opening' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        SQL = " Delete from tParLedgBillAdjust Where PlaTranType='Opening' ";
                        GeneralClass.InsUpDeleCall(SQL);
                        CreateOpeningLedgerBalance2021();
                    }
                }
                else
                    CreateOpeningLedgerBalance2021();
            }
        }

        private void btnDataSplit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to Split Opening Balances ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The current financial-year start from GeneralClass is passed on. "Updated" shows
                // once the split returns, with no error handling here.
                SplitOpeningBalance(GeneralClass.FinYrSt);
                MessageBox.Show("Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The opening entry of one ledger in the new year's database (the connection is on it):
        /// its closing balance in the year before (read from that year's database by name),
        /// written as mOpLedger and an 'Opening' party-ledger line, as BtnPartyOpening_Click does.
        /// </summary>
        private void SaveOpeningLedgerBalance(string LdgCd) { SaveOpeningLedger(LdgCd, "DratavioData", "2019-03-31", "2019-04-01"); }

        /// <summary>
        /// Same routine as SaveOpeningLedgerBalance, with the later cut-off and opening dates. It
        /// reads from the same source database name.
        /// </summary>
        private void SaveOpeningLedgerBalance2021(string LdgCd) { SaveOpeningLedger(LdgCd, "DratavioData", "2020-03-31", "2020-04-01"); }

        /// <summary>
        /// FromDB is spliced into the SQL as a three-part name, so the balance is read from that
        /// database on the same server. The inserts go to whichever catalog GeneralClass.con has
        /// open. Dates travel as strings and are compared on the server.
        /// </summary>
        private void SaveOpeningLedger(string LdgCd, string FromDB, string UptoDate, string OpenDate)
        {
            // Balance = (sales total + debits) − (purchase total + credits) over all the ledger's
            // lines up to and including UptoDate. Example: 5000 + 1000 − (2000 + 4500) = −500,
            // which is stored below as 500 Cr.
            OleDbCommand cmd = new OleDbCommand(" Select ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) from " + FromDB + ".dbo.tPartyLedger Where CompId=? and PLLdgCode=? and PLTranDate<=? ", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", LdgCd);
            cmd.Parameters.AddWithValue("?", UptoDate);
            object bal = cmd.ExecuteScalar();
            // SUM over no rows gives NULL (DBNull), which counts as zero. Math.Round on a decimal
            // rounds halves to even, so 10.125 becomes 10.12 and 10.135 becomes 10.14.
            decimal OpBalance = bal == null || bal == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(bal), 2);
            string DrCr = "Dr";
            // The sign becomes Dr or Cr, so the stored amount is never negative.
            if (OpBalance < 0) { DrCr = "Cr"; OpBalance = -OpBalance; }
            // Read again on every call, so each ledger gets the next number: OPL10001 into an
            // empty table, then OPL10002, and so on. Like the tax codes, this relies on a fixed
            // prefix and five digits.
            object max = new OleDbCommand("Select right(max(OplCode),5) from mOpLedger", GeneralClass.con).ExecuteScalar();
            string OplCode = "OPL" + (max == null || max == DBNull.Value ? 10001 : Convert.ToInt32(max) + 1);
            // No column list is given, so the seven values must follow mOpLedger's own column
            // order: company, code, ledger, amount, Dr/Cr, date, year code.
            cmd = new OleDbCommand(" Insert into mOpLedger values (?,?,?,?, ?,?,? )", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", OplCode);
            cmd.Parameters.AddWithValue("?", LdgCd);
            cmd.Parameters.AddWithValue("?", OpBalance);
            cmd.Parameters.AddWithValue("?", DrCr);
            cmd.Parameters.AddWithValue("?", OpenDate);
            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
            // The mOpLedger row above is written even for a zero balance, so every processed
            // ledger gets one. Only the party-ledger line is skipped when the balance is zero.
            if (OpBalance == 0) return;
            // The two forms differ only in where the amount sits: the eleventh column for Dr, the
            // tenth for Cr, with a literal 0 in the other. Both take the same six parameters in
            // the same order, so one parameter list serves either.
            cmd = new OleDbCommand(DrCr == "Dr" ? " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?,0,0,0, ?,?)" : " Insert into tPartyLedger values ( ?,'Opening',?,'0', '0',?,?,0,0, ?,0,?)", GeneralClass.con);
            cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
            cmd.Parameters.AddWithValue("?", LdgCd);
            cmd.Parameters.AddWithValue("?", OplCode);
            cmd.Parameters.AddWithValue("?", OpenDate);
            cmd.Parameters.AddWithValue("?", OpBalance);
            cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// One dtBillByBill row per unsettled bill of the party (the bills in dtDebAdj), with the
        /// running total of the party's bills.
        /// </summary>
        private void saveCreditOutstanding(string LdgCode, DataTable dtDebAdj)
        {
            // The running total starts at zero on each call, so it accumulates per party.
            decimal CummTot = 0;
            // Codes are compared after trimming, so padded codes still match. Bills keep
            // dtDebAdj's order, and a party with no bills adds nothing.
            foreach (DataRow d in dtDebAdj.AsEnumerable().Where(n => n["PlaLdgCode"].ToString().Trim() == LdgCode.Trim()))
            {
                DataRow dr = dtBillByBill.NewRow();
                // A DBNull Balance makes Convert.ToDecimal throw, which stops the fill partway
                // through.
                decimal Balance = Convert.ToDecimal(d["Balance"]);
                CummTot += Balance;
                // Sr counts every row already in dtBillByBill, not just this party's. Example:
                // party A's bills of 100 and 250 get Sr 1 and 2 with CummTot 100 and 350; a later
                // call for B's bill of 40 gets Sr 3 with CummTot 40.
                dr["Sr"] = (dtBillByBill.Rows.Count + 1).ToString();
                dr["InvoiceNo"] = d["PlaInvoiceNo"].ToString();
                dr["Balance"] = Balance;
                dr["CummTot"] = CummTot;
                dr["LdgCode"] = LdgCode;
                dtBillByBill.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Saves the Other and SMS tabs (both SAVE buttons come here): each setting RefreshOther and
        /// RefreshSMS read back is written from its control, for this company and year, the SMS and
        /// e-mail texts encrypted as they are read.
        /// </summary>
        private void btnSaveOther_Click(object sender, EventArgs e)
        {
            // Any failure in the update, including a type the column rejects, ends up in the catch
            // below as a message box. Nothing partial is reported as saved.
            try
            {
                DialogResult Dlg = MessageBox.Show("Are you sure to Save ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dlg == DialogResult.Yes)
                {
                    // The ? marks are bound by position only. The calls below must follow this Set
                    // list exactly, with CompId and FnYrCode last, and a new setting needs its
                    // parameter inserted at the same place.
                    OleDbCommand cmd = new OleDbCommand(" Update mCtrlOther Set IncentiveOnSaleInvoiceReqrd=?, InSaleProdDetNotReqrd=?, ServiceDueDateOnSaleReqrd=?, CashDiscPerOnSaleReqrd=?, OtherDiscPerOnSaleReqrd=?, InStockIssueMultipleEntryOfSingleBatchReqrd=?, Disc2InPerSaleReqrd=?, Disc3InPerSaleReqrd=?, AskForPrintAfterSaleSaveReqrd=?, AskReminderOnSoftwareOpeningReqrd=?, SaleProductDetailsInPartyLedgerReqrd=?, AskForBackupOnClosingReqrd=?, Rate2InSaleReqrd=?, RetailSaleMrpConversionInRateReqrd=?, AutoRoundInQuotaionReqrd=?, IncentiveOnSaleProductWiseReqrd=?, SmsAfterBillingReqrd=?, InPurchaseProductRemark2Reqrd=?, AskForAutoPurchaseInMultiBranchReqrd=?, AskForPrintAfterPurchaseSaveReqrd=?, VatAndGstBothInSaleReqrd=?, BackDateAccountVoucherEntryAllowed=?, TaxShouldbeAddInProductCost=?, PurchaseDealDiscShowInSaleReqrd=?, SkipCustomerDetailsInSaleReqrd=?, ShowMessageForConfirmInSaleReqrd=?, AskDeleteReasonInSaleReqrd=?, CostMarginShowInSaleRateReqrd=?, AskForPrintAfterVoucherSaveReqrd=?, ProductSearchingStyle2Reqrd=?, AddTaxInSaleRateInGrossProfReqrd=?, TptSmsToBrokerAfterBookingReqrd=?, SMSafterPaymentReqrd=?, DefaultProductSearchModeInSale=?, TaxSystem=?, TaxPattern=?, ProductCodeHeading=?, SaleReportFileNameWHS=?, SaleReportFileNameRetail=?, DecimalInRateReqrd=?, DefaultSaleQty=?, NoOfPagesPrintSaleCounterOnBillingPrinter=?, SaleProductRemarkHeading=?, DefaultSaleTypeInStockIssue=?, DefaultStockValuationReqrd=?, DecimalInQtyReqrd=?, DecimalInDiscPerReqrd=?, SmsWebsite=?, SmsUsrID=?, SmsUsrPwd=?, SmsSenderID=?, SmsMsgStart=?, SmsMsgEnd=?, SMSafterReceiptReqrd=?, SmsToPendingDeliveryReqrd=?, EmailIdSender=?, EmailPassword=?, EmailSmtpHost=?, EmailSmtpPortNo=? Where CompId=? and FnYrCode=? ", GeneralClass.con);
                    // The check boxes up to AskForAutoPurchaseInMultiBranchReqrd are sent as
                    // "True"/"False" text through ToString.
                    cmd.Parameters.AddWithValue("?", chbIncentiveOnSaleInvoiceReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbInSaleProdDetNotReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbServiceDueDateOnSaleReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbCashDiscPerOnSaleReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbOtherDiscPerOnSaleReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbInStockIssueMultipleEntryOfSingleBatchReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbDisc2InPerSaleReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbDisc3InPerSaleReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbAskForPrintAfterSaleSaveReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbAskReminderOnSoftwareOpeningReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbSaleProductDetailsInPartyLedgerReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbAskForBackupOnClosingReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbRate2InSaleReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbRetailSaleMrpConversionInRateReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbAutoRoundInQuotaionReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbIncentiveOnSaleProductWiseReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbSmsAfterBillingReqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbInPurchaseProductRemark2Reqrd.Checked.ToString());
                    cmd.Parameters.AddWithValue("?", chbAskForAutoPurchaseInMultiBranchReqrd.Checked.ToString());
                    // From here on, check boxes are passed as bool values rather than as the text
                    // used above.
                    cmd.Parameters.AddWithValue("?", chbAskForPrintAfterPurchaseSaveReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbVatAndGstBothInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbBackDateAccountVoucherEntryAllowed.Checked);
                    cmd.Parameters.AddWithValue("?", chbTaxShouldbeAddInProductCost.Checked);
                    cmd.Parameters.AddWithValue("?", chbPurchaseDealDiscShowInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSkipCustomerDetailsInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbShowMessageForConfirmInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbAskDeleteReasonInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbCostMarginShowInSaleRateReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbAskForPrintAfterVoucherSaveReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbProductSearchingStyle2Reqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbAddTaxInSaleRateInGrossProfReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSmsToBrokerAfterBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSMSafterPaymentReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", cbDefaultProductSearchModeInSale.Text);
                    cmd.Parameters.AddWithValue("?", cbTaxSystem.Text);
                    cmd.Parameters.AddWithValue("?", cbTaxPattern.Text);
                    cmd.Parameters.AddWithValue("?", cbProductCodeHeading.Text);
                    cmd.Parameters.AddWithValue("?", txtSaleReportFileNameWHS.Text);
                    cmd.Parameters.AddWithValue("?", txtSaleReportFileNameRetail.Text);
                    cmd.Parameters.AddWithValue("?", cbDecimalInRateReqrd.Text);
                    cmd.Parameters.AddWithValue("?", cbDefaultSaleQty.Text);
                    cmd.Parameters.AddWithValue("?", cbNoOfPagesPrintSaleCounterOnBillingPrinter.Text);
                    cmd.Parameters.AddWithValue("?", txtSaleProductRemarkHeading.Text);
                    cmd.Parameters.AddWithValue("?", cbDefaultSaleTypeInStockIssue.Text);
                    cmd.Parameters.AddWithValue("?", cbDefaultStockValuationReqrd.Text);
                    cmd.Parameters.AddWithValue("?", cbDecimalInQtyReqrd.Text);
                    cmd.Parameters.AddWithValue("?", cbDecimalInDiscPerReqrd.Text);
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtSmsWebsite.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtSmsUserId.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtSmsPwd.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtSmsSenderId.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtMessageStart.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtMessageEnd.Text, true));
                    cmd.Parameters.AddWithValue("?", chbSMSafterReceiptReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSmsToPendingDeliveryReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtEmailIdSender.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtEmailPassword.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtEmailSmtpHost.Text, true));
                    cmd.Parameters.AddWithValue("?", CryptorEngine.Encrypt(txtEmailSmtpPortNo.Text, true));
                    // If no mCtrlOther row exists for this company and year, the update changes
                    // nothing and "Saved Successfully" still shows.
                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                    MessageBox.Show("Saved Successfully");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the Other-2 tab: each setting RefreshOther2 reads back is written from its control, for this
        /// company and year.
        /// </summary>
        private void btnSaveOther2_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult Dlg = MessageBox.Show("Are you sure to Save ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dlg == DialogResult.Yes)
                {
                    // As with the other savers, parameters bind by position, so the order of the
                    // calls below must match this Set list, with CompId and FnYrCode last.
                    OleDbCommand cmd = new OleDbCommand(" Update mCtrlOther2 Set AllProductsShowInRetAgIss=?, MultiSeriesInPurOrder=?, TokenPrintAfterCounterInvoiceReqrd=?, PartyWiseRateMasAutoUpOnSale=?, QtyXDaysXRateReqrd=?, InAndOutTimeInSaleReqrd=?, SerialNosImportFromExcelReqrd=?, SaleInvoicePrintingOnThermalPrinterReqrd=?, GstNoValidationReqrd=?, BankEntiesEditableAfterReconcReqrd=?, SearchByBarcodeInSaleOnSerialNo=?, HsnTaxWiseDetailReqrd=?, CashBankLedgerInJournalVoucherReqrd=?, BundleManualModeReqrd=?, CombinedStocksForSale=?, AutoAdjustmentInAccountForOldBalance=?, ProductModeAsSubDivision=?, CompanyMfgReqrd=?, PartyLedgerEffectReqInSaleChallan=?, DuplicateChequeNosInVouchers=?, SezSupply=?, ProductRemarks3InSaleReqrd=?, ProductRemarks4InSaleReqrd=?, ProductRemovedHistoryOfSaleReqrd=?, StateInLedgMasFromMainCompReqrd=?, IncentiveStaffWiseInSaleReqrd=?, MultipleSaleOfSingleBatch=?, ProductConversionMfg=?, SaleRateEditableAtBilling=?, MarginShowAtBilling=?, MarginShowAtPurchase=?, ManualStockValueReqrd=?, Remarks1HeadingInSale=?, Remarks2HeadingInSale=?, Remarks3HeadingInSale=?, Remarks4HeadingInSale=?, Remarks5HeadingInSale=?, Remarks6HeadingInSale=?, Remarks7HeadingInSale=?, ProdutShelfLifeInMnthOrDay=?, DefaultStockValuationRateOn=?, DefaultLedgerBalancingMethod=?, QuotationSaleReportFileName=?, SaleReportFileNameChallan=?, ProductRemarks1HeadingInSale=?, ProductRemarks2HeadingInSale=?, ProductRemarks3HeadingInSale=?, ProductRemarks4HeadingInSale=?, OpeningStockValuation=?, ClosingStockValuation=? Where CompId=? and FnYrCode=? ", GeneralClass.con);
                    // Control and column names do not always match (this box feeds
                    // AllProductsShowInRetAgIss); position is the only link between them.
                    cmd.Parameters.AddWithValue("?", chbAllProductsShouldShowInMaterialReturnAgIssueReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbMultiSeriesInPurOrderReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbTokenPrintAfterCounterInvoiceReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPartyWiseRateMasterAutoUpdateOnSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbQtyXDaysXRateReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbInAndOutTimeInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSerialNosImportFromExcelReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSaleInvoicePrintingOnThermalPrinterReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbGstNoValidationReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbBankEntiesEditableAfterReconcReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSearchByBarcodeInSaleOnSerialNoReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbHsnTaxWiseDetailsReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbCashBankLedgerInJournalVoucherReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbBundleManualModeReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbCombinedStocksForSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbAutoAdjustmentInAccountForOldBalance.Checked);
                    cmd.Parameters.AddWithValue("?", chbProductModeAsSubDivisionReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbCompanyMfgReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPartyLedgerEffectReqInSaleChallan.Checked);
                    cmd.Parameters.AddWithValue("?", chbDuplicateChequeNosInVouchersReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSezSupplyReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbProductRemarks3InSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbProductRemarks4InSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbProductRemovedHistoryOfSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbStateInLedgMasFromMainCompReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbIncentiveStaffWiseInSaleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbMultipleSaleOfSingleBatchReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbProductConversionMfgReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbSaleRateEditableAtBilling.Checked);
                    cmd.Parameters.AddWithValue("?", chbMarginShowAtBilling.Checked);
                    cmd.Parameters.AddWithValue("?", chbMarginShowAtPurchase.Checked);
                    cmd.Parameters.AddWithValue("?", chbManulStockValueReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", txtRemarks1HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarks2HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarks3HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarks4HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarks5HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarks6HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarks7HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", cbProdutShelfLifeInMnthOrDay.Text);
                    cmd.Parameters.AddWithValue("?", cbDefaultStockValuationRateOn.Text);
                    cmd.Parameters.AddWithValue("?", cbLedgerBalancingMethod.Text);
                    cmd.Parameters.AddWithValue("?", txtQuotationSaleReportFileName.Text);
                    cmd.Parameters.AddWithValue("?", txtSaleReportFileNameChallan.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarksProduct1HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarksProduct2HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarksProduct3HeadingInSale.Text);
                    cmd.Parameters.AddWithValue("?", txtRemarksProduct4HeadingInSale.Text);
                    // Both valuation figures are stored as the raw box text, without any parsing
                    // or check here.
                    cmd.Parameters.AddWithValue("?", txtOpeningStockValuation.Text);
                    cmd.Parameters.AddWithValue("?", txtClosingStockValuation.Text);
                    // A missing mCtrlOther2 row for this company and year means zero rows are
                    // updated, yet the success message still appears.
                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                    MessageBox.Show("Saved Successfully");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the Transport-2 tab: each setting RefreshTrans2 reads back is written from its control, for this
        /// company and year.
        /// </summary>
        private void btnSaveTransport2_Click(object sender, EventArgs e)
        {
            try
            {
                DialogResult Dlg = MessageBox.Show("Are you sure to Save ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dlg == DialogResult.Yes)
                {
                    // Positional binding again: the parameters below follow this Set list, and the
                    // five ledger columns receive codes, not names.
                    OleDbCommand cmd = new OleDbCommand(" Update mCtrlTrans2 Set PayModeShowInBookingReqrd=?, GstPaidByShowInBookingReqrd=?, PendingGrAutoFilledInChallanReqrd=?, GrNoEditableInBookingReqrd=?, AllPartyShowInBillingByDefaultReqrd=?, PurchaseBillsFromBrokersReqrd=?, DeductionOptionInChallanIssueReqrd=?, PartyBillDetailsInBookingReqrd=?, ExpectedDeliverInBookingReqrd=?, ConsigneeCopyAttachInBookingReqrd=?, RemarksInBookingReqrd=?, ChallanIssueReqrd=?, InvoiceReqrd=?, ChallanRecdCommDetAfterSave=?, VehicleNoInBrokerListForDirectBookingReqrd=?, FuelExpenseLedgerSeprately=?, ReverseChargeInBookingReqrd=?, TransportModeInBoookingReqrd=?, PurchaseGenForOwnVehReqrd=?, PartyLedgerEffectAterPodReqrd=?, TripManagementReqrd=?, AskPrintAfterGrSaveReqrd=?, ProfitAndLossInStdStyleReqrd=?, CategoriesMoreThanOneInGrEntryReqrd=?, DoorDelvChargsInChallanIssueReqrd=?, OtherChargsInChallanIssueReqrd=?, BillReqrdInCasePaidGR=?, BillReqrdInCaseToPayGR=?, AmtEffectOfBothInChallanIssue=?, CommHeadingVehBook=?, ClaimHeadingVehBook=?, HamaliHeadingGrBook=?, LocalHeadingGrBook=?, PackAndForwHeadingGrBook=?, BarrierHeadingGrBook=?, DefaultBookingType=?, BookingFreightOwnSalesAcgCode=?, ExpLedgerForOwnVehAllExp=?, DeductionLedgerForChallanIssue=?, BookingFreightSalesLdgCodeForBillNotReqrd=?, TrasferAcForChallanIssueToNextTransport=?, GrPrintHeadings=? Where CompId=? and FnYrCode=? ", GeneralClass.con);
                    cmd.Parameters.AddWithValue("?", chbPayModeShowInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbGstPaidByShowInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPendingGrAutoFilledInChallanReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbGrNoEditableInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbAllPartyShowInBillingByDefaultReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPurchaseBillsFromBrokersReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbDeductionOptionInChallanIssueReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPartyBillDetailsInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbExpectedDeliverInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbConsigneeCopyAttachInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbRemarksInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbChallanIssueReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbInvoiceReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbChallanRecdCommDetAfterSaveReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbVehicleNoInBrokerListForDirectBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbFuelExpenseLedgerSepratelyReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbReverseChargeInBookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbTransportModeInBoookingReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPurchaseGenForOwnVehReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbPartyLedgerEffectAterPodReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbTripManagementReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbAskPrintAfterGrSaveReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbProfitAndLossInStdStyleReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbCategoriesMoreThanOneInGrEntryReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbDoorDelvChargsInChallanIssueReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbOtherChargesInChallanIssueReqrd.Checked);
                    cmd.Parameters.AddWithValue("?", chbBillReqrdInCasePaidGR.Checked);
                    cmd.Parameters.AddWithValue("?", chbBillReqrdInCaseToPayGR.Checked);
                    cmd.Parameters.AddWithValue("?", chbAmtEffectOfBothInChallanIssue.Checked);
                    cmd.Parameters.AddWithValue("?", txtCommissionHeadingTpt.Text);
                    cmd.Parameters.AddWithValue("?", txtClainHeadingTpt.Text);
                    cmd.Parameters.AddWithValue("?", txtHamaliHeadingTpt.Text);
                    cmd.Parameters.AddWithValue("?", txtLocalHeadingTpt.Text);
                    cmd.Parameters.AddWithValue("?", txtPackAndForwHeadingTpt.Text);
                    cmd.Parameters.AddWithValue("?", txtBarrierHeadingTpt.Text);
                    cmd.Parameters.AddWithValue("?", cbDefaultBookingType.Text);
                    // the ledgers by the codes RefreshTrans2 turns back into the names shown (none chosen: '')
                    Func<DataTable, ComboBox, string> code = (dt, cb) => dt.AsEnumerable().Where(r => r["Party"].ToString() == cb.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault() ?? "";
                    // Matching is by the displayed name. If two rows share a name, the first row's
                    // code is saved; text that matches no row saves "".
                    cmd.Parameters.AddWithValue("?", code(dtSalesLedger, cbTptBookingFreightOwnSalesAccount));
                    cmd.Parameters.AddWithValue("?", code(dtExpLedgers, cbExpLedgerForOwnVehAllExp));
                    cmd.Parameters.AddWithValue("?", code(dtExpLedgers, cbDeductionLedgerForChallanIssue));
                    cmd.Parameters.AddWithValue("?", code(dtSalesLedger, cbBookingFreightSalesAccForBillNotReqrd));
                    cmd.Parameters.AddWithValue("?", code(dtSalesLedger, cbTrasferAcForChallanIssueToNextTransport));
                    // Always six comma-separated entries, with empty boxes keeping their place.
                    // For example, only the first and third filled gives "First,,Third,,,".
                    cmd.Parameters.AddWithValue("?", string.Join(",", txtGrPrintHeadingFirst.Text, txtGrPrintHeadingSecond.Text, txtGrPrintHeadingThird.Text,
                        txtGrPrintHeadingFourth.Text, txtGrPrintHeadingFifth.Text, txtGrPrintHeadingSixth.Text));
                    // If no mCtrlTrans2 row matches this company and year, nothing is written and
                    // the success message still shows.
                    cmd.Parameters.AddWithValue("?", GeneralClass.CompID);
                    cmd.Parameters.AddWithValue("?", GeneralClass.FnYrCode);
                    cmd.ExecuteNonQuery();
                    MessageBox.Show("Saved Successfully");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnBillToProd_Click(object sender, EventArgs e)
        {
            // Its job is written nowhere in the program; the code's own message for an unfinished
            // job (as frmChangingBillNo gives for a transport challan number).
            MessageBox.Show("Not In Working !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnBundleSysOldToNewUpdate_Click(object sender, EventArgs e)
        {
            // Its job is written nowhere in the program; the code's own message for an unfinished
            // job (as frmChangingBillNo gives for a transport challan number).
            MessageBox.Show("Not In Working !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnDeliveryAtImport_Click(object sender, EventArgs e)
        {
            // Its job is written nowhere in the program; the code's own message for an unfinished
            // job (as frmChangingBillNo gives for a transport challan number).
            MessageBox.Show("Not In Working !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnTptChallanToStn_Click(object sender, EventArgs e)
        {
            // Its job is written nowhere in the program; the code's own message for an unfinished
            // job (as frmChangingBillNo gives for a transport challan number).
            MessageBox.Show("Not In Working !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void btnRunScripts_Click(object sender, EventArgs e)
        {
            // Its job is written nowhere in the program; the code's own message for an unfinished
            // job (as frmChangingBillNo gives for a transport challan number).
            MessageBox.Show("Not In Working !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

    }
}

namespace DRATAVIO
{
    /// <summary>
    /// Date literal for the SQL text the year-transfer code builds.
    /// </summary>
    static class GeneralFunctions
    {
        /// <summary>
        /// The value is wrapped in single quotes with any inner quote doubled, so a'b becomes
        /// 'a''b' and can't end the literal early. A null argument throws on Replace.
        /// </summary>
        public static string SqlDate(string date) { return "'" + date.Replace("'", "''") + "'"; }
    }
}
