/*
 * Saves edits to an existing purchase order, deletes it, closes the form, shows the order list,
 * prints or emails the order, and drives the supplier search on the purchase order form.
 * UpdateData matches the order's detail rows in the database against the grid rows inside one
 * transaction on the shared connection GeneralClass.con, then rewrites the header and calls
 * SaveTaxExc before committing. DELETE removes the order from four tables in one transaction after
 * a rights check, and LIST checks the OpShow right before filling the list grid. These methods
 * overwrite the form's shared fields SQL, OlTrSave, TaxCode and ExciseCode. SetParams binds values
 * by position for each OleDb statement, and PRINT either opens a report form or exports a Crystal
 * report to PDF and mails it to the ledger's email address.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Net;
using System.Net.Mail;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form, ICommon
    {

        /// <summary>
        /// Writes the edited order back in four steps: it updates detail rows whose product code is
        /// already stored, inserts the rest, and deletes stored codes that are no longer in the
        /// grid. It then rewrites the header and saves tax and excise entries through SaveTaxExc.
        /// Everything runs in one transaction, so a failure in any statement leaves the stored
        /// order as it was.
        /// </summary>
        private void UpdateData()
        {

            string vatStr = "VAT";
            string TaxType = "";
            // TaxType is "Local" or "Central" and is stored in the header as PoTaxType. Under the
            // VAT pattern it depends on the first three characters of the tax name, which must
            // have at least three characters. In PROD mode that name comes from the first grid
            // row's DcTax cell, otherwise from cbTax. For example, "VAT 5%" gives Local and "CST
            // 2%" gives Central. Under any other pattern, the party's StateNo equal to the main
            // company's state gives Local.
            if (GeneralClass.TaxPattern.Equals("VAT"))
            {
                if (GeneralClass.CompTaxType == "PROD")
                {
                    if (dgv1.Rows[0].Cells["DcTax"].Value.ToString().Substring(0, 3).CompareTo(vatStr) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }
                else
                {
                    if (cbTax.Text.ToString().Trim().Substring(0, 3).CompareTo(vatStr) == 0)
                        TaxType = "Local";
                    else
                        TaxType = "Central";
                }

            }
            else
            {
                if (GeneralClass.MainCompanyStateNo.Equals(StateNo))
                    TaxType = "Local";
                else
                    TaxType = "Central";
            }

            // Reads the product codes already stored for this order and financial year. The list
            // marks which grid rows are updates, and whatever is left in it after the loop is
            // deleted.
            SQL = " Select PoSerial, PoPrdCode, PoQty, PoFree, PoDisc, PoMRP, PoRate  from tPurOrderDetail Where PoOrderNo='" + txtOrderNo.Text.Replace("'", "''") + "'" +
                    "  and FnYrCode='" + GeneralClass.FnYrCode + "' Order By PoSerial ";
            DataTable dtSaveChk = SelectionQuery(SQL);

            // Example: the database holds P1, P2 and P3 and the grid holds P1 and P4. P1 is
            // updated, P4 is inserted, and P2 and P3 are deleted.
            List<string> FetchedPrdCodeList = dtSaveChk.AsEnumerable().Select(d => d["PoPrdCode"].ToString()).ToList();


            // PURCHASE ORDER ENTRY UPDATE SECTION

            try
            {
                OlTrSave = null;
                // The transaction is kept in the form field OlTrSave, so statements run outside
                // this method can join it before Commit.
                OlTrSave = GeneralClass.con.BeginTransaction();

                // One command is reused for every statement. SetParams clears its parameters each
                // time, so values from an earlier statement are not carried into the next.
                OleDbCommand olcmdUpdate = new OleDbCommand();
                olcmdUpdate.Connection = GeneralClass.con;
                olcmdUpdate.Transaction = OlTrSave;


                // The loop overwrites the shared TaxCode and ExciseCode fields for each row, so
                // the header's values are kept here and restored before the header update.
                string hdrTaxCode = TaxCode;
                string hdrExciseCode = ExciseCode;
                // Stops one short of Rows.Count, so the grid's last row is never saved.
                for (int x = 0; x < dgv1.Rows.Count - 1; x++)
                {
                    CompMfgCode = "";

                    if (dgv1.Rows[x].Cells[17].Value.ToString().Trim() != "")
                        CompMfgCode = dtCompanyMfg.AsEnumerable().Where(d => d["ComMfgName"].ToString() == dgv1.Rows[x].Cells[17].Value.ToString()).Select(d => d["ComMfgCode"].ToString()).First();

                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // In PROD mode each row carries its own tax and excise names, which are
                        // resolved to codes here. A name that is not in the master tables throws
                        // and rolls back the save.
                        TaxCode = dtTaxMasters.AsEnumerable().Where(d => d["TaxName"].ToString() == dgv1.Rows[x].Cells["DcTax"].Value.ToString()).Select(d => d["TaxCode"].ToString()).First();
                        ExciseCode = dtExcMasters.AsEnumerable().Where(d => d["ExciseName"].ToString() == dgv1.Rows[x].Cells[12].Value.ToString()).Select(d => d["ExcCode"].ToString()).First();
                    }
                    else
                    {
                        TaxCode = "";
                        ExciseCode = "";
                    }

                    // The code is looked up as stored in the cell, while the WHERE value below is
                    // trimmed. If the same product code appears on two rows, the first row updates
                    // and removes it from the list, so the second row is inserted.
                    if (FetchedPrdCodeList.Contains(dgv1.Rows[x].Cells[14].Value.ToString())) // UPDATE
                    {
                        SQL = " Update tPurOrderDetail set PoOrderNo=?, PoSerial=?,  " +
                                "PoQty=?, PoFree=?,  PoDisc=?, PoMRP=?, " +
                                "PoRate=? , PoAmount=?, PoExcCode=?, " +
                                "PoExciseAmt=?, PoAmtOnExc=? , PoTaxCode=?, " +
                                "PoTaxAmt=?, PoAmtOnTax=? ,  PoRemark1=?, " +
                                "PoRemark2=?,  PoMfgBy=? " +
                                " Where PoOrderNo=? and PoPrdCode=? ";
                        // OleDb ignores parameter names and binds by position. The 19 values here
                        // must follow the 17 SET placeholders and then the two WHERE placeholders,
                        // in that order.
                        SetParams(olcmdUpdate, txtOrderNo.Text, dgv1.Rows[x].Cells[0].Value,
                                dgv1.Rows[x].Cells[4].Value, dgv1.Rows[x].Cells[5].Value, dgv1.Rows[x].Cells[6].Value, dgv1.Rows[x].Cells[7].Value,
                                dgv1.Rows[x].Cells[8].Value, dgv1.Rows[x].Cells[9].Value, ExciseCode,
                                dgv1.Rows[x].Cells[13].Value, dgv1.Rows[x].Cells[19].Value, TaxCode,
                                dgv1.Rows[x].Cells["DcTaxAmt"].Value, dgv1.Rows[x].Cells[18].Value, dgv1.Rows[x].Cells[15].Value.ToString().Trim(),
                                dgv1.Rows[x].Cells[16].Value.ToString().Trim(), CompMfgCode,
                                txtOrderNo.Text, dgv1.Rows[x].Cells[14].Value.ToString().Trim());
                        olcmdUpdate.CommandText = SQL;
                        olcmdUpdate.ExecuteNonQuery();

                        // Removing the code means it survives to the delete loop only if no grid
                        // row matched it.
                        FetchedPrdCodeList.Remove(dgv1.Rows[x].Cells[14].Value.ToString());
                    }
                    else
                    {
                        // The insert has no column list, so its values are matched to the table's
                        // columns by position. The literal 0 fills the twelfth column, and the 20
                        // parameters fill the rest in table order.
                        SQL = " Insert into tPurOrderDetail values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, ?, ?, ?, ?, ?, ?, ?, ?, ? )";
                        // Cell 4, which the update writes to PoQty, is passed twice here, once in
                        // the fifth position and once in the sixteenth.
                        SetParams(olcmdUpdate, GeneralClass.CompID, txtOrderNo.Text, dgv1.Rows[x].Cells[0].Value.ToString().Trim(),
                              dgv1.Rows[x].Cells[14].Value.ToString().Trim(), dgv1.Rows[x].Cells[4].Value.ToString().Trim(), dgv1.Rows[x].Cells[5].Value.ToString().Trim(),
                              dgv1.Rows[x].Cells[6].Value.ToString().Trim(), dgv1.Rows[x].Cells[7].Value.ToString().Trim(), dgv1.Rows[x].Cells[8].Value.ToString().Trim(),
                              dgv1.Rows[x].Cells[9].Value.ToString().Trim(), ExciseCode, TaxCode, dgv1.Rows[x].Cells["DcTaxAmt"].Value, dgv1.Rows[x].Cells[15].Value.ToString().Trim(),
                              dgv1.Rows[x].Cells[16].Value.ToString().Trim(), dgv1.Rows[x].Cells[4].Value, GeneralClass.FnYrCode,
                              CompMfgCode, dgv1.Rows[x].Cells[18].Value, dgv1.Rows[x].Cells[19].Value);

                        olcmdUpdate.CommandText = SQL;
                        olcmdUpdate.ExecuteNonQuery();

                    }

                }

                
                // Deletes detail rows whose product codes were stored but matched no grid row. The
                // WHERE clause also restricts by financial year and company.
                for (int x = 0; x < FetchedPrdCodeList.Count; x++)
                {
                    SQL = " Delete from tPurOrderDetail where PoPrdCode=? and PoOrderNo=? and " +
                           " FnYrCode=? and CompId=? ";
                    SetParams(olcmdUpdate, FetchedPrdCodeList[x].ToString(), txtOrderNo.Text, GeneralClass.FnYrCode, GeneralClass.CompID);

                    olcmdUpdate.CommandText = SQL;
                    olcmdUpdate.ExecuteNonQuery();

                }

                // In PROD mode ExciseCode and TaxCode here are whatever the last grid row left
                // behind; in other modes they are the header's codes again.
                if (GeneralClass.CompTaxType != "PROD")
                {
                    TaxCode = hdrTaxCode;
                    ExciseCode = hdrExciseCode;
                }
                SQL = " Update tPurOrder set PoOrderDate=?, PoQuoteNo=?,  PoQuoteDate=?," +
                      "PoLdgCode=?, PoWayBill=?, PoTptCode=?,  PoTerms=?, PoRemarks=?, " +
                      "PoDiscPer=?,  PoDiscAmt=?, PoTotalAmount=?, PoExcise=?, PoTax=?, PoFreight=?, " +
                      "PoOther=?,PoMisc=?, PoRoundOff=?, PoGrandTotal=?, PoExcCode=?, PoTaxCode=?, " +
                      "PoFreightCode=?, PoOtherCode=?, PoMiscCode=?, PoExciseName=?, PoTaxName=?, PoTerms2=?, " +
                      "PoFreightTerms=?,  PoDelevTerms=?, PoValidityDays=?, " +
                      "PoPaymentDays=?,  PoExciseTerms=?, PoTaxType=?  Where PoOrderNo=? and FnYrCode=? ";
                // Dates are sent as yyyy-MM-dd strings. The amounts are sent as the raw text box
                // contents and converted by the database.
                SetParams(olcmdUpdate, dtpOrderDate.Value.ToString("yyyy-MM-dd"), txtQuotNo.Text, dtpQuotDate.Value.ToString("yyyy-MM-dd"),
                      CodeParty, txtWayBill.Text, TptCode, txtTerms.Text, txtRemarks.Text,
                      txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text,
                      txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode,
                      FreightCode, OtherCode, MiscCode, cbExcise.Text, cbTax.Text, txtTerms2.Text,
                      txtFreightTerms.Text, txtDeleveryTerms.Text, txtValidityTerms.Text,
                      txtPayDays.Text, txtExciseTerms.Text, TaxType, txtOrderNo.Text, GeneralClass.FnYrCode);
                olcmdUpdate.CommandText = SQL;
                olcmdUpdate.ExecuteNonQuery();

                // PURCHASE ORDER TAX ENTRY 
                SaveTaxExc();

                // Commit runs only after SaveTaxExc returns. An exception anywhere before it
                // reaches the catch while the transaction is still open.
                OlTrSave.Commit();

                MessageBox.Show("Updated Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                ResetForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Once committed or rolled back, an OleDb transaction's Connection becomes null.
                // The check skips Rollback when the error came after Commit, for example from
                // ResetForm.
                if (OlTrSave.Connection != null) OlTrSave.Rollback();
            }
        }

        /// <summary>
        /// Clears the command's parameters, then adds one unnamed "?" parameter per value in
        /// argument order. Each caller must pass values in the order of the placeholders in its
        /// SQL.
        /// </summary>
        private static void SetParams(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values)
                cmd.Parameters.AddWithValue("?", value);
        }

        /// <summary>
        /// Deletes the order only when StatusCheck is true and the user confirms. Users other than
        /// ADMIN also need OpDelete in their rights row for this form.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult Dalert = MessageBox.Show("Are you sure to DELETE PURCHASE ORDER ?", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Dalert == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            // Single() throws if there is no rights row, or more than one, for
                            // this form name. The outer catch reports that as an error in Delete.
                            DataRow dRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();

                            if (!Convert.ToBoolean(dRow["OpDelete"]))
                                throw new Exception("You Are Not Authorised To Use This Option");
                        }
                        try
                        {
                            OlTrSave = null;
                            OlTrSave = GeneralClass.con.BeginTransaction();

                            OleDbCommand olcmbTr = new OleDbCommand();
                            olcmbTr.Connection = GeneralClass.con;
                            olcmbTr.Transaction = OlTrSave;


                            // The parameters are set once and reused by all four statements below.
                            // This works because each statement has the same three placeholders in
                            // the same order.
                            SetParams(olcmbTr, txtOrderNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);

                            // The header, detail, excise and tax rows are removed in one
                            // transaction, so either all four deletes take effect or, after the
                            // rollback below, none do.
                            SQL = " Delete from tPurOrder Where PoOrderNo=? and CompId=? and  FnYrCode=? ";
                            olcmbTr.CommandText = SQL;
                            olcmbTr.ExecuteNonQuery();

                            SQL = " Delete from tPurOrderDetail Where PoOrderNo=? and CompId=? and  FnYrCode=? ";
                            olcmbTr.CommandText = SQL;
                            olcmbTr.ExecuteNonQuery();

                            SQL = " Delete from tExcPo Where PoOrderNo=? and CompId=? and  FnYrCode=? ";

                            olcmbTr.CommandText = SQL;
                            olcmbTr.ExecuteNonQuery();

                            SQL = " Delete from tTaxPo Where PoOrderNo=? and CompId=? and  FnYrCode=? ";
                            olcmbTr.CommandText = SQL;
                            olcmbTr.ExecuteNonQuery();

                            OlTrSave.Commit();
                            MessageBox.Show("Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ResetForm();

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            if (OlTrSave.Connection != null) OlTrSave.Rollback();
                        }

                    }
                }

            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message, "Error in Delete", MessageBoxButtons.OK, MessageBoxIcon.Error); }

        }

        /// <summary>
        /// Asks for confirmation only when the grid has more than one row. With one row or none the
        /// form closes at once.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult Dalert = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Dalert == System.Windows.Forms.DialogResult.Yes)
                    Close();
            }
            else
                this.Close();
            
          
        }

        /// <summary>
        /// Users other than ADMIN need exactly one rights row for this form with OpShow set. If the
        /// grid holds more than one row, the list replaces the screen only after confirmation.
        /// </summary>
        public void LIST()
        {
            try
            {
                DataRow dRow = null;

                if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                {
                    try
                    {
                        // Any failure of the lookup, whether no matching row or duplicate rows, is
                        // reported as rights not set for this user.
                        dRow = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                    }
                    catch (Exception)
                    {
                        throw new Exception("User Rights Not Set For Current User");
                    }
                    if (!Convert.ToBoolean(dRow["OpShow"]))
                        throw new Exception("You Are Not Authorised To Use This Option");
                }
                if (dgv1.Rows.Count > 1)
                {
                    DialogResult Dalert = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (Dalert == System.Windows.Forms.DialogResult.Yes)
                        FillList();
                }
                else
                    FillList();

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error In List \n\n" + ex.Message, "DRATAVIO-Warning",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Brings the order list grid forward at a fixed position and size, refills it through
        /// fillGrid and gives it focus. It hides the ledger search panel and the product details
        /// grid, which would otherwise overlap it.
        /// </summary>
        private void FillList()
        {
            dgvList.Visible = true;
            dgvList.Top = 18;
            dgvList.Height = 601;
            dgvList.Width = 954;
            fillGrid();
            dgvList.Focus();
            pnlLedger.Visible = false;
            dgvProductDetails.Visible = false;
        }

        public void SHOW()
        {

        }

        /// <summary>
        /// The order number goes into GeneralClass.repvar. It comes from txtOrderNo while the list
        /// is hidden, or from the first cell of the list's current row; with the list shown and no
        /// current row, nothing happens. Yes prints, No emails, and Cancel does nothing.
        /// </summary>
        public void PRINT()
        {
            if (!dgvList.Visible)
                GeneralClass.repvar = txtOrderNo.Text;
            else if (dgvList.CurrentRow == null)
                return;
            else
                GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
            DialogResult Dalert = MessageBox.Show("For Print Select Yes \n\n For Direct Email To Party Select NO ? ",
               "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (Dalert == System.Windows.Forms.DialogResult.Yes)
            {
                // The setting is compared as the string "False". Only that exact value opens the
                // report form directly, and any other value shows the format choice panel.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    GeneralClass.RepVoucName = "PurOrder";
                    RptPurOrder obj = new RptPurOrder();
                    obj.MdiParent = this.MdiParent;
                    obj.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0;
                    cbPrintFormat.Focus();
                }
            }
            else if (Dalert == System.Windows.Forms.DialogResult.No)
            {
                Database crDatabase;
                Tables crTables;

                // Every table in the report gets the same server, database and login before
                // export, so the report reads from the configured database.
                ConnectionInfo crConnectionInfo = new ConnectionInfo();
                crConnectionInfo.ServerName = GeneralClass.ServerNameReport;
                crConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
                crConnectionInfo.UserID = GeneralClass.DataBaseUser;
                crConnectionInfo.Password = GeneralClass.DataBasePassword;

                ReportDocument crystalDocument = new ReportDocument();
                string Path = Application.StartupPath + "\\PurchaseOrder.rpt";
                // The report is loaded from the startup folder held in Path.
                crystalDocument.Load(Path);

                crDatabase = crystalDocument.Database;
                crTables = crDatabase.Tables;
                foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                {
                    TableLogOnInfo crTableInfo = crTable.LogOnInfo;
                    crTableInfo.ConnectionInfo = crConnectionInfo;
                    crTable.ApplyLogOnInfo(crTableInfo);
                }

                // The selection formula limits the report to the one order held in repvar.
                crystalDocument.RecordSelectionFormula = "{V_PoRep.PoOrderNo}='" + GeneralClass.repvar + "' ";

                // The PDF is written to a fixed name in the startup folder, so each export
                // replaces the previous PO.pdf.
                crystalDocument.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/PO.pdf");

                try
                {
                    MailMessage mail = new MailMessage();
                    mail.From = new MailAddress(GeneralClass.EmailIdSender);///set sender from GeneralClass

                    // Finds the supplier's email by joining the order's ledger code to mLedger for
                    // the current company. Single quotes in the order number are doubled so it
                    // stays inside the SQL string literal.
                    string Emailid = GeneralClass.FindCode("Select Email from mLedger Join tPurOrder on mLedger.LdgCode=tPurOrder.PoLdgCode Where PoOrderNo='" + (GeneralClass.repvar ?? "").Replace("'", "''") + "' " +
                                                       "and tPurOrder.CompId='" + GeneralClass.CompID + "' ", "mLedger");
                    // The address must be non-empty and contain "@" before anything is sent.
                    // Otherwise the user is told to check the ledger's email.
                    if (Emailid.Trim() != "" && Emailid.Contains("@"))
                    {
                        mail.To.Add(Emailid);
                        mail.Subject = "Purchase Order No. :" + GeneralClass.repvar;
                        mail.Body = "Dear Sir/Madam, \n\n Please find the attached purchase order \n\n " + GeneralClass.CompNameMain;

                        SmtpClient smtpClient = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                        smtpClient.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                        // The SMTP host, port and sender credentials all come from GeneralClass,
                        // and the connection uses SSL.
                        smtpClient.EnableSsl = true;

                        mail.Attachments.Add(new System.Net.Mail.Attachment(Application.StartupPath + "/PO.pdf"));

                        smtpClient.Send(mail);
                        MessageBox.Show("Order has been sent to " + Emailid, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // The message and client are disposed only after a successful send. Send
                        // errors are shown by the catch below.
                        mail.Dispose();
                        smtpClient.Dispose();
                    }
                    else
                        MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

            }
        }

        /// <summary>
        /// Runs a supplier search on each keystroke and shows the matches in the ledger panel.
        /// Errors are ignored by the empty catch, so typing never shows a message.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The default pattern matches names that start with the typed text, while
                // PartySearchingStyle2 matches it anywhere. For example, "Ra" becomes "Ra%" or
                // "%Ra%". Single quotes are doubled so the text stays inside the SQL literal.
                string sSrch = txtParty.Text.Replace("'", "''") + "%";

                if(PartySearchingStyle2)
                sSrch = "%" + txtParty.Text.Replace("'", "''") + "%";

                // Four query variants share one balance formula. Without AllLedgerSelect only
                // parties in the Sundry Creditors group are listed, and when JointMastersReqrd is
                // not "False" the results are limited to the current company.
                if (!AllLedgerSelect)
                {
                    // Balance is (PLsTotal + PLDebit) - (PLpTotal + PLCredit) summed per party.
                    // The unnamed ninth column shows it with " Dr" when positive and " Cr"
                    // otherwise. For example, 500 + 100 - (200 + 50) = 350 gives 350 with " Dr",
                    // while zero gives " Cr".
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, " +
                        " Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                        " CAST (((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  CAST (((sum(PLsTotal)+sum(PLDebit))-" +
                        " (sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                        " Where Party IN(select Party from V_ParMas where GroupName='Sundry Creditors')  and Party Like '" + sSrch + "' " +
                        " and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, " +
                        " Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                        " CAST (((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  CAST (((sum(PLsTotal)+sum(PLDebit))-" +
                        " (sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                        " Where Party IN(select Party from V_ParMas where GroupName='Sundry Creditors')  and V_ParMas.CompId='" + GeneralClass.CompID + "' " +
                        "and Party Like '" + sSrch + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";

                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, " +
                         " Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                         " CAST (((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  CAST (((sum(PLsTotal)+sum(PLDebit))-" +
                         " (sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                         " Where Party Like '" + sSrch + "'  and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                    else
                        SQL = " Select Party, Place, District, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, " +
                         " Address, Mobile, Tin, CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                         " CAST (((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  CAST (((sum(PLsTotal)+sum(PLDebit))-" +
                         " (sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                         " Where V_ParMas.CompId='" + GeneralClass.CompID + "' and  Party Like '" + sSrch + "' and LdgStatus='Active'  Group By Party, Place, District, PLLdgCode, Address, Mobile, Tin Order By Party ";
                }
                DataTable dtTmp = SelectionQuery(SQL);

                if (dtTmp.Rows.Count > 0)
                {
                    // An empty row is appended after the search results before they are bound to
                    // the grid.
                    DataRow Dr = dtTmp.NewRow();

                    dtTmp.Rows.InsertAt(Dr, dtTmp.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dtTmp;

                }
                else
                {
                    // With no matches the panel is hidden and the party details text is cleared.
                    // The grid keeps whatever it was last bound to.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";

                }

                // Party, Place and District stay visible. Columns 3 to 7 (Balance, PlLdgCode,
                // Address, Mobile, Tin) are hidden, and the Dr/Cr text column is titled Balance
                // instead.
                dgvPartyDetails.Columns[0].Width = 505;
                dgvPartyDetails.Columns[1].Width = 131;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].Visible = false;

                dgvPartyDetails.Columns[8].HeaderText = "Balance";
                dgvPartyDetails.Columns[8].Width = 131;
                dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// On Enter, copies the selected party from the Pname and Pplace fields into the text boxes
        /// and closes the search panel. Focus then moves to the series box when multiple order
        /// series are enabled, or to the order date otherwise.
        /// </summary>
        private void txtParty_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;
                pnlLedger.Visible = false;
                if (!GeneralClass.MultiSeriesInPurOrderReqrd)
                    dtpOrderDate.Focus();
                else
                    cbSeries.Focus();

                // Only when StatusCheck is false, the payment days are filled from the party's
                // CrDays in mLedger, looked up by party name.
                if (!StatusCheck)
                    txtPayDays.Text = GeneralClass.FindCode("Select CrDays from mLedger Where Party='" + (Pname ?? "").Replace("'", "''") + "' ", "mLedger");
            }
        }



    }
}
