/*
 * Implements the modify, delete, list, print and close commands, plus item-row add and remove, for
 * a quotation screen that serves both sale and purchase quotations, chosen by the header label
 * text. Modify and delete first check this form's rights row unless the user is ADMIN. They then
 * run their deletes inside one transaction on the shared connection, kept in OlTrSave, and modify
 * re-saves the quotation afterwards, so an update is a delete followed by a fresh insert. Errors
 * are shown in a message box and an unfinished transaction is rolled back. ProdRowAdd and DelRow
 * keep the item grid's line amounts and tax and excise totals in step, and PRINT either opens the
 * report form or exports a PDF and emails it to the party.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.Shared;


namespace DRATAVIO
{
    public partial class frmQuoteSale : Form, ICommon     
    {
        /// <summary>
        /// Runs only when StatusCheck is true; otherwise it raises the "Running in Save Mode"
        /// message. Any failure below ends in the catch, which shows the message and rolls back: a
        /// rights row that is missing or duplicated (Single throws), a combo text that matches no
        /// lookup row (First throws), or a party without a state.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult result1 = MessageBox.Show("Are your sure to Update Quotation ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        // The ADMIN test ignores case and surrounding spaces, so " admin" also
                        // skips the rights lookup.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            var row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(row["OpModify"]) == false)
                                throw (new Exception("You Are Not Authorised To Use This Option"));
                        }
                        // Codes are reset on each call so a value from an earlier edit never
                        // carries over. Tax and excise fall back to "NA" when the first combo
                        // entry (index 0) is selected, and the three ledger codes and the
                        // transporter code stay empty when their combo text is blank.
                        TaxCode = "NA"; ExciseCode = "NA";
                        FreightCode = ""; OtherCode = ""; MiscCode = ""; TptCode = "";
                        if (cbTax.SelectedIndex > 0) TaxCode = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"]).First().ToString();
                        if (cbExcise.SelectedIndex > 0) ExciseCode = dtExcise.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"]).First().ToString();
                        if(cbFreight.Text.Trim()!="") FreightCode = dtLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"]).First().ToString();
                        if (cbOther.Text.Trim() != "") OtherCode = dtLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"]).First().ToString();
                        if (cbMisc.Text.Trim() != "") MiscCode = dtLedger.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"]).First().ToString();
                        if (cbTransporter.Text.Trim() != "") TptCode = dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"]).First().ToString();

                        // Dates are built without zero padding; e.g. 5 March 2024 gives
                        // "2024-3-5".
                        QuoteDate = dtpQuote.Value.Year + "-" + dtpQuote.Value.Month + "-" + dtpQuote.Value.Day;
                        RefDate = dtpRef.Value.Year + "-" + dtpRef.Value.Month + "-" + dtpRef.Value.Day;

                        // Quotes in the party name are doubled so the name stays inside the SQL
                        // string literal. The first matching ledger row supplies the party code
                        // and a state number, which must not be NULL.
                        SQL = " Select LdgCode, CrDays, BalanceType, SttNo, LdgGstType, Mobile from mLedger Left Join mState on mLedger.SttCode=mState.SttCode Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtParty = GeneralClass.SelectionQuery(SQL);
                        if (dtParty.Rows.Count > 0 && dtParty.Rows[0][0].ToString() != "")
                        {
                            CodeParty = dtParty.Rows[0][0].ToString();
                            if(!(dtParty.Rows[0]["SttNo"] is DBNull))
                                StateNo = Convert.ToInt32(dtParty.Rows[0]["SttNo"]);
                            else    
                                throw new Exception("Please Select State In Ledger of "+txtParty.Text);
                        }
                        else
                            throw new Exception("Select Party Properly");

                        // A party in the same state as the main company gives Local, any other
                        // state Central; e.g. company state 27 and party state 29 gives Central.
                        TaxType = "Local";
                        if (GeneralClass.MainCompanyStateNo.Equals(StateNo)) TaxType = "Local"; else TaxType = "Central";

                        // Both run before the transaction begins, so if either throws the catch is
                        // reached before any delete has run.
                        AutoRound();
                        Validations();

                        // OlTrSave is cleared first so that, if BeginTransaction itself fails, the
                        // catch does not roll back a transaction left from an earlier call.
                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        // The header label picks the table pair: the sale tables keyed by
                        // QtsQuoteSrNo, otherwise the purchase tables keyed by QtpQuoteSrNo. Each
                        // delete is also filtered by company and financial year, so equal quote
                        // numbers in other companies or years stay untouched.
                        if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                        {
                            SQL = " Delete from tQuoteSale Where QtsQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tQuoteSaleDetail Where QtsQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                            // The rows just deleted are written again from the form; if this save
                            // throws, the catch's rollback undoes the two deletes above.
                            this.SaveQuoteSaleWithDetail();
                        }
                        else
                        {
                            SQL = " Delete from tQuotePur Where QtpQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tQuotePurDetail Where QtpQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                            this.SaveQuotePurWithDetail();
                        }

                        // Commit is reached only after both deletes and the save have returned
                        // without an exception.
                        OlTrSave.Commit();

                        MessageBox.Show("Quotation Updated Successfully", "Updated", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.RefreshForm();
                    }
                }
                else
                    throw (new Exception("Running in Save Mode"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After Commit or Rollback an OleDbTransaction reports a null Connection, so this
                // test skips a transaction that is already finished as well as a null one.
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Uses the same mode check, confirmation and ADMIN bypass as MODIFY, but tests the
        /// OpDelete flag. Header and detail rows are removed in one transaction, so neither goes
        /// without the other, and nothing is saved afterwards.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck == true)
                {
                    DialogResult result1 = MessageBox.Show("Are you sure to Delete Quotation ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            var row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(row["OpDelete"]) == false)
                                throw (new Exception("You Are Not Authorised To Use This Option"));
                        }

                        OlTrSave = null;
                        OlTrSave = GeneralClass.con.BeginTransaction();
                        OleDbCommand cmd = new OleDbCommand();
                        cmd.Connection = GeneralClass.con;
                        cmd.Transaction = OlTrSave;
                        if (lblHeader.Text.Trim() == "QUOTATION (SALE)")
                        {
                            SQL = " Delete from tQuoteSale Where QtsQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tQuoteSaleDetail where QtsQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            SQL = " Delete from tQuotePur Where QtpQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();

                            SQL = " Delete from tQuotePurDetail Where QtpQuoteSrNo='" + txtQuoteNo.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            cmd.CommandText = SQL;
                            cmd.ExecuteNonQuery();
                        }

                        OlTrSave.Commit();

                        MessageBox.Show("Quotation Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.RefreshForm();
                    }
                }
                else
                    throw (new Exception("Running in Save Mode"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (OlTrSave != null && OlTrSave.Connection != null)
                    OlTrSave.Rollback();
            }
        }

        public void CLOSE()
        {
             this.Close();
        }

        /// <summary>
        /// Unlike MODIFY and DELETE, a missing or duplicated rights row is turned into the message
        /// "User Rights Not Set For Current User" instead of the text of Single's own exception.
        /// </summary>
        public void LIST()
        {
            try
            {
                DataRow row=null;
                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        throw (new Exception("User Rights Not Set For Current User"));
                    }
                    if (Convert.ToBoolean(row["OpShow"]) == false)
                        throw (new Exception("You Are Not Authorised To Use This Option"));
                }
                // A count above 1 is treated as items in progress, and the user must confirm
                // before FillList clears them; with one row or none the list opens directly.
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult result1 = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result1 == DialogResult.Yes)
                        FillList();
                }
                else
                    FillList();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the item grid, then shows the list grid, fills it through fillGrid and places it
        /// 5 pixels from the top with a height of 550.
        /// </summary>
        private void FillList()
        {
            dgv1.Rows.Clear();
            dgvList.Visible = true;
            this.fillGrid();
            dgvList.Top = 5;
            dgvList.Height = 550;
        }

        public void SHOW()
        {
            // Not Required For This Form
        }

        /// <summary>
        /// The quote number to print is passed through GeneralClass.repvar. It comes from the text
        /// box when the list is hidden, otherwise from the first cell of the selected list row;
        /// with the list shown but no row selected, nothing happens.
        /// </summary>
        public void PRINT()
        {

            if (dgvList.Visible == false)
                GeneralClass.repvar = txtQuoteNo.Text;
            else if (dgvList.CurrentRow == null)
                return;
            else
                GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

            // Yes prints, No emails (sale quotations only), and Cancel, or No on a purchase
            // quotation, does nothing.
            DialogResult result1 = MessageBox.Show("For Print Select Yes \n\n For Direct Email To Party Select NO ? ", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                // AskPrintDetailReqrd is compared with the exact string "False". Any other value,
                // including "false", opens the print-format panel with its first format
                // preselected instead of the report form.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    GeneralClass.RepSaleInvoiceType = "01";
                    RptQuoteSale frm = new RptQuoteSale();
                    frm.MdiParent = this.MdiParent;
                    frm.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
            else if ((result1 == DialogResult.No && (lblHeader.Text.Trim() == "QUOTATION (SALE)")))
            {
                 
                // Every table in the report gets the same server, database and credentials so the
                // report runs against the configured database.
                CrystalDecisions.CrystalReports.Engine.Database crDtabase;
                CrystalDecisions.CrystalReports.Engine.Tables tables;
                ConnectionInfo connectionInfo = new ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;

                CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                cryRpt.Load(GeneralClass.QuotationSaleReportFileName);

                crDtabase = cryRpt.Database;
                tables = crDtabase.Tables;
                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                {
                    TableLogOnInfo tableLogOnInfo = table.LogOnInfo;
                    tableLogOnInfo.ConnectionInfo = connectionInfo;
                    table.ApplyLogOnInfo(tableLogOnInfo);
                }
                // The selection formula limits the report to the current quote number, and each
                // send overwrites Quotation.pdf in the application folder.
                cryRpt.RecordSelectionFormula = "{V_QtsSaleRep.QtsQuoteSrNo}='" + GeneralClass.repvar + "' ";
                cryRpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, Application.StartupPath + "/Quotation.pdf");
                try
                {
                    System.Net.Mail.MailMessage mailMsg = new System.Net.Mail.MailMessage();
                    mailMsg.From = new System.Net.Mail.MailAddress(GeneralClass.EmailIdSender);

                    // The party's email comes from the ledger linked to the sale header for this
                    // quote number and company; the check below only requires non-blank text
                    // containing "@".
                    string EmailId = GeneralClass.FindCode("Select Email from mLedger Join tQuoteSale on mLedger.LdgCode=tQuoteSale.QtsLdgCode Where QtsQuoteSrNo='" + GeneralClass.repvar.Replace("'", "''") + "' and tQuoteSale.CompId='" + GeneralClass.CompID + "' ", "mLedger");

                    if (EmailId.Trim() != "" && EmailId.Contains("@"))
                    {
                        mailMsg.To.Add(EmailId);
                        mailMsg.Subject = "Quotation No. :" + GeneralClass.repvar;
                        mailMsg.Body = "Dear Sir/Madam, \n\n Please find the attached Quotation \n\n " + GeneralClass.CompNameMain;
                        // The port is converted from the stored setting, so a non-numeric value
                        // throws and lands in the catch below; SSL is enabled on every send.
                        System.Net.Mail.SmtpClient smtpClient = new System.Net.Mail.SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                        smtpClient.Credentials = new System.Net.NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                        smtpClient.EnableSsl = true;
                        mailMsg.Attachments.Add(new System.Net.Mail.Attachment(Application.StartupPath + "/Quotation.pdf"));
                        smtpClient.Send(mailMsg);
                        MessageBox.Show("Your Quotation has been sent to " + EmailId, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The message and the client are disposed only on the path where Send
                        // returned.
                        mailMsg.Dispose();
                        smtpClient.Dispose();
                    }
                    else
                        MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                catch (Exception Ex)
                {
                    MessageBox.Show(Ex.Message);
                    return;
                }
            }
       }

        /// <summary>
        /// Asks for confirmation, removes the current grid row, renumbers the serials and
        /// recomputes every total from the rows that remain.
        /// </summary>
        private void DelRow()
        {
            DialogResult result1 = MessageBox.Show("Are you sure to Delete Product ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                // Serials are then rewritten from 1 upward for all rows but the last; e.g. with a
                // count of 4, rows 0, 1 and 2 get 1, 2 and 3.
                dgv1.Rows.Remove(dgv1.CurrentRow);

                //Code to display the serial No.
                for (int i = 1; i < dgv1.Rows.Count; i++)
                {
                    dgv1.Rows[i - 1].Cells[0].Value = i;
                }
                //Code to Calculate Amount	
                decimal sum = 0;
                decimal TaxSum = 0;
                decimal ExciseSum = 0;
                // Columns 9, 11 and 13 hold line amount, tax and excise as ProdRowAdd writes them;
                // the last grid row is left out of these sums.
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    sum = sum + Convert.ToDecimal(dgv1.Rows[i].Cells[9].Value);
                    TaxSum = TaxSum + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                    ExciseSum = ExciseSum + Convert.ToDecimal(dgv1.Rows[i].Cells[13].Value);
                }
                txtTotalAmount.Text = sum.ToString();
                txtTax.Text = TaxSum.ToString();
                txtExcise.Text = ExciseSum.ToString();
                txtGrand.Text = "0.00";
                // Grand total = items - bill discount + freight + other + misc + round-off + tax +
                // excise; e.g. 1000 - 50 + 100 + 0 + 0 + 0.40 + 120 + 0 = 1170.40. Each of these
                // text boxes must hold a number, or Convert throws.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text)+Convert.ToDecimal(txtExcise.Text)).ToString();

                // Excise, grand total and tax are rounded to 2 places through double; Math.Round's
                // default sends a midpoint to the even digit.
                double val = Convert.ToDouble(txtExcise.Text);
                val = Math.Round(val, 2);
                double val1 = Convert.ToDouble(txtGrand.Text);
                val1 = Math.Round(val1, 2);
                txtExcise.Text = val.ToString();
                txtGrand.Text = val1.ToString();
                //Tax
                double val2 = Convert.ToDouble(txtTax.Text);
                val2 = Math.Round(val2, 2);
                txtTax.Text = val2.ToString();
            }
        }

        /// <summary>
        /// Writes the entry fields into a new item row at index rno, recomputes every row's amount,
        /// sets tax and excise for the new row, refreshes the tax and excise totals, then advances
        /// rno and scrolls the grid. rno must equal the index of the row just added for the writes
        /// below to land on it.
        /// </summary>
        private void ProdRowAdd()
        {
            dgv1.Rows.Add();
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();

            string prodmkt = "";
            // The product's CompanyMkt value from V_ProMas fills column 1; the product code's
            // quotes are doubled for the SQL literal.
            prodmkt = GeneralClass.FindCode("select CompanyMkt from V_ProMas where PrdCode='" + CodePrd.Replace("'", "''") + "'", "V_ProMas");
            dgv1.Rows[rno].Cells[1].Value = prodmkt;

            dgv1.Rows[rno].Cells[2].Value = txtProduct.Text;
            dgv1.Rows[rno].Cells[3].Value = txtUnit.Text;
            dgv1.Rows[rno].Cells[4].Value = txtQty.Text;
            dgv1.Rows[rno].Cells[5].Value = txtFree.Text;
            dgv1.Rows[rno].Cells[6].Value = txtDisc.Text;
            dgv1.Rows[rno].Cells[7].Value = txtMRP.Text;
            dgv1.Rows[rno].Cells[8].Value = txtRate.Text;
            if (dgv1.Rows[rno].Cells[8].Value == null)
            {
                dgv1.Rows[rno].Cells[9].Value = "0.00";
            }
            else
            {
                // Every row's amount is rebuilt, not just the new one: rate × qty less the
                // discount percent, rounded to 2 places; e.g. rate 50, qty 4 and disc 10 give 200
                // - 20 = 180.00. Null cells count as 0 because Convert.ToDecimal returns 0 for
                // null, but empty text throws. The amount field ends as the sum over all rows.
                amount = 0;
                decimal a = 0;
                for (int i = 0; i < dgv1.Rows.Count; i++)
                {
                    a = Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value) * Convert.ToDecimal(dgv1.Rows[i].Cells[4].Value);
                    a = a - ((a * Convert.ToDecimal(dgv1.Rows[i].Cells[6].Value)) / 100);
                    a = Math.Round(a, 2);
                    dgv1.Rows[i].Cells[9].Value = a.ToString();
                    amount = amount + a;
                }
            }

            // When the company tax type is "PROD", tax is charged per line from the product tax
            // percent; e.g. an amount of 180.00 at 12 gives 21.6. Otherwise both tax cells are set
            // to "0".
            if (GeneralClass.CompTaxType == "PROD")
            {  
                dgv1.Rows[rno].Cells[10].Value = cbProductTax.Text;
                dgv1.Rows[rno].Cells[11].Value =((Convert.ToDecimal(dgv1.Rows[rno].Cells[9].Value) * Convert.ToDecimal(txtProductTax.Text)) / 100).ToString(); ;
            }
            else
            {
                dgv1.Rows[rno].Cells[10].Value = "0";
                dgv1.Rows[rno].Cells[11].Value = "0"; ;
            }

            // Excise follows the same rule using the product excise percent.
            if (GeneralClass.CompTaxType == "PROD")
            {
                dgv1.Rows[rno].Cells[12].Value = cbProductExcise.Text;
                dgv1.Rows[rno].Cells[13].Value = ((Convert.ToDecimal(dgv1.Rows[rno].Cells[9].Value) * Convert.ToDecimal(txtProductExcise.Text)) / 100).ToString(); ;
            }
            else
            {
                dgv1.Rows[rno].Cells[12].Value = "0";
                dgv1.Rows[rno].Cells[13].Value = "0"; ;
            }

            // Columns 14 to 19 carry the product code, the two remarks, the tax and excise codes
            // and the cbMfgBy text alongside the visible values.
            dgv1.Rows[rno].Cells[14].Value = CodePrd;
            dgv1.Rows[rno].Cells[15].Value = txtProdRemark1.Text;
            dgv1.Rows[rno].Cells[16].Value = txtProdRemark2.Text;
            dgv1.Rows[rno].Cells[17].Value = CodeOfPrdTax;
            dgv1.Rows[rno].Cells[18].Value = CodeOfPrdExc;
            dgv1.Rows[rno].Cells[19].Value = cbMfgBy.Text;

            // These totals cover every grid row, unlike DelRow, which skips the last one; null
            // cells add 0.
            decimal TaxSum = 0;
            decimal ExciseSum = 0;
            for (int i = 0; i < dgv1.Rows.Count; i++)
            {
                TaxSum = TaxSum + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                ExciseSum = ExciseSum + Convert.ToDecimal(dgv1.Rows[i].Cells[13].Value);
            }
            txtTax.Text = TaxSum.ToString();
            txtExcise.Text = ExciseSum.ToString();

            rno = rno + 1;
            // Visible rows = grid height / first row height - 1; e.g. 300 / 22 = 13, minus 1 gives
            // 12. If the first shown row plus 12 is below the row count, the view moves down by
            // two rows; otherwise it returns to the top.
            int rowsTodisplay = (dgv1.Height / dgv1.Rows[0].Height) - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + rowsTodisplay < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex = dgv1.FirstDisplayedScrollingRowIndex + 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;
           
        }
    }
}
