/*
 * Runs the modify, delete, close, list and print-or-email actions of the proforma sale form.
 * MODIFY confirms the action, checks the user's rights and turns the names chosen in the combos
 * into ledger, tax and excise codes kept in form fields. SaleBillChhModify then opens a
 * transaction on the shared connection and keeps it in OlTrSave. Inside it the tax and excise rows
 * are deleted, the header row is updated, and the tax, excise and detail rows are written again,
 * all under that one transaction. DELETE removes the invoice's rows the same way, and PRINT either
 * opens a report form or exports the invoice to PDF and emails it to the party.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks.Printing;
using System.Net.Mail;
using System.Data.Sql;
using System.Data.SqlClient;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        /// <summary>
        /// The work runs only when StatusCheck is true; otherwise the user is told the form is in
        /// save mode. Any exception from the lookups, the conversions or the save is caught at the
        /// end and shown in a Stop box, so nothing leaves this method.
        /// </summary>
        public void MODIFY()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult res = MessageBox.Show("Are you sure to MODIFY PERFORMA " + cbSaTypeBCH.Text + " ? ", "Confirm Record Modification", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        // Any user other than ADMIN, compared without case or outer spaces, needs
                        // a permission row for this form. Single throws if there is no such row or
                        // more than one, and that error is shown like any other.
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(row["OpModify"]) == false) { throw new Exception("You Are Not Authorised To Use This Option"); }
                        }
                        // Called before any field is read for saving.
                        DiscCalc(); AutoRound();
                        string TaxType = "";

                        if (GeneralClass.CompTaxType == "PROD")
                        {
                            // For PROD companies the tax type comes from the first three
                            // characters of cell 13 in the first item row, and for others from the
                            // tax combo. For example, "VAT 5%" gives Local and "CST 2%" gives
                            // Central. A value shorter than three characters makes Substring
                            // throw.
                            if (dgv1.Rows[0].Cells[13].Value.ToString().Substring(0, 3).CompareTo("VAT") == 0) TaxType = "Local"; else TaxType = "Central";
                        }
                        else
                        { if ((cbTax.Text.ToString()).Trim().Substring(0, 3).CompareTo("VAT") == 0) TaxType = "Local"; else TaxType = "Central"; }

                        // Month and day are not zero-padded here, so a one-digit month gives a
                        // one-digit part. The due date further down is padded with "yyyy-MM-dd".
                        DateInvoice = dtpInvoiceDate.Value.Year + "-" + dtpInvoiceDate.Value.Month + "-" + dtpInvoiceDate.Value.Day;
                        DateOrder = dtpOrderDate.Value.Year + "-" + dtpOrderDate.Value.Month + "-" + dtpOrderDate.Value.Day;
                        DateChallan = dtpChallanDate.Value.Year + "-" + dtpChallanDate.Value.Month + "-" + dtpChallanDate.Value.Day;
                        DateLR = dtpLRDate.Value.Year + "-" + dtpLRDate.Value.Month + "-" + dtpLRDate.Value.Day;
                        CashCode = GeneralClass.CashSaleLedgerCode;
                        // The party is found by name, with single quotes doubled. The code comes
                        // from column 0 and the balance type from column 2. If no row matches, an
                        // error asks the user to pick the party again.
                        SQL = " Select LdgCode, CrDays, BalanceType from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                        DataTable dtTemp = (GeneralClass.SelectionQuery(SQL));
                        if (dtTemp.Rows.Count > 0)
                        { CodeParty = dtTemp.Rows[0][0].ToString(); BalType = dtTemp.Rows[0][2].ToString(); }
                        else throw new Exception("Select Party Properly");

                        // Each optional code is looked up only when its combo has text, and a
                        // blank combo leaves its field as it was. First throws if the typed name
                        // is not in the lookup table, which stops the modification.
                        if (cbTransporter.Text.Trim() != "")
                        { CodeTpt = (dtTransporter.AsEnumerable().Where(r => r["Transporter"].ToString() == cbTransporter.Text).Select(d => d["TptCode"])).First().ToString(); }

                        if (cbDoctor.Text.Trim() != "")
                        { DoctCode = (dtDoctors.AsEnumerable().Where(r => r["Doctor"].ToString() == cbDoctor.Text).Select(d => d["DoctCode"])).First().ToString(); }

                        if (cbMR.Text.Trim() != "")
                        { MRCode = (dtMRs.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(d => d["LdgCode"])).First().ToString(); }

                        if (cbExtra.Text.Trim() != "") { ExtraCode = (dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbExtra.Text).Select(d => d["LdgCode"])).First().ToString(); }
                        if (cbFreight.Text.Trim() != "") { FreightCode = (dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbFreight.Text).Select(d => d["LdgCode"])).First().ToString(); }
                        if (cbOther.Text.Trim() != "") { OtherCode = (dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbOther.Text).Select(d => d["LdgCode"])).First().ToString(); }
                        if (cbMisc.Text.Trim() != "") { MiscCode = (dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMisc.Text).Select(d => d["LdgCode"])).First().ToString(); }

                        DiscCode = GeneralClass.DiscountLedgerCode;
                        RoffCode = GeneralClass.RoundOffLedgerCode;
                        // Runs after all the ledger codes are set and before the tax and excise
                        // codes are chosen.
                        validation();
                        // BILL companies take one tax and one excise from the combos. All others
                        // take the first row of the tax and excise detail grids, so those grids
                        // must have at least one row.
                        if (GeneralClass.CompTaxType == "BILL")
                        {
                            TaxCode = (dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxCode"])).First().ToString();
                            ExciseCode = (dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbExcise.Text).Select(d => d["ExcCode"])).First().ToString();
                        }
                        else
                        {
                            TaxCode = (dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == dgvTaxDetails.Rows[0].Cells[0].Value.ToString()).Select(d => d["TaxCode"])).First().ToString();
                            ExciseCode = (dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == dgvExciseDetails.Rows[0].Cells[0].Value.ToString()).Select(d => d["ExcCode"])).First().ToString();
                        }

                        // This is the change in the bill total. For example, a grand total of
                        // 1250.50 against an old total of 1200 gives 50.5, and the user must
                        // confirm before saving. Answering No saves nothing and leaves the form as
                        // it is. A difference of zero saves without asking.
                        double ContractNo = Convert.ToDouble(txtGrand.Text) - Convert.ToDouble(txtOldTotal.Text);

                        if (ContractNo != 0)
                        {
                            res = MessageBox.Show(" Old   Total = " + Math.Round(Convert.ToDecimal(txtOldTotal.Text), 2) + " \n\n Grand Total = " + Math.Round(Convert.ToDecimal(txtGrand.Text), 2) + " \n\n D I F F E R E N C E = " + ContractNo + " \n\n Select ' YES' If You Want To Continue ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (res == System.Windows.Forms.DialogResult.Yes)
                            {
                                SaleBillChhModify(TaxType);
                                MessageBox.Show(cbSaTypeBCH.Text + " Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                Form_Reset();
                            }
                        }
                        else
                        {
                            SaleBillChhModify(TaxType);
                            MessageBox.Show(cbSaTypeBCH.Text + " Updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Form_Reset();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Running in SAVE mode", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Stop", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, not by name, so the values must come in the
        /// same order as the placeholders in the SQL. Old parameters are cleared first so one
        /// command can be reused, and a null value is sent as an empty string.
        /// </summary>
        private static void AddParams(OleDbCommand cmd, params object[] values)
        {
            cmd.Parameters.Clear();
            foreach (object value in values) cmd.Parameters.AddWithValue("?", value ?? "");
        }

        /// <summary>
        /// The transaction is kept in the OlTrSave field so the detail command in
        /// SaleDetailModifyNew runs inside the same transaction. The whole modification is
        /// committed together or rolled back together.
        /// </summary>
        private void SaleBillChhModify(string TaxType)
        {
            try
            {
                OlTrSave = null;
                OlTrSave = GeneralClass.con.BeginTransaction();
                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = GeneralClass.con;
                cmd.Transaction = OlTrSave;

                // The old tax and excise rows for this invoice, company and year are removed here
                // and written again by SaleTaxExcSAVE further down.
                SQL = " Delete from tTaxSalePerf Where SalpTaxInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery();
                SQL = " Delete from tExcSalePerf where SalpExcInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery();

                string strSeries = "Performa Invoice";
                // With multi-series off, every proforma is stored under the fixed series name.
                // With it on, the series chosen in the combo is used.
                if (GeneralClass.MultiSeries == "True") strSeries = cbBillSeries.Text;

                DateTime dtTemp;
                string DateDue;
                dtTemp = dtpInvoiceDate.Value;
                // The due date is the invoice date plus the due days. For example, 30 days added
                // to the invoice date gives a date 30 days later, formatted as yyyy-MM-dd. Blank
                // text or a value outside the Int16 range makes the conversion throw, which rolls
                // the work back.
                dtTemp = dtTemp.AddDays(Convert.ToInt16(txtDueDays.Text));
                DateDue = dtTemp.ToString("yyyy-MM-dd");

                // SalpModifyNo is raised by one in SQL rather than sent as a parameter. The values
                // below follow the SET placeholders in order, and the last three fill the WHERE
                // keys: invoice number, company and financial year.
                SQL = " Update tSalePerf set SalpInvoiceDate=?, SalpLdgCode=?, SalpOrderNo=?,  SalpOrderDate=?, SalpChallanNo=?, SalpChallanDate=?, SalpTptCode=?, SalpWayBill=?, SalpBox=?, SalpWeight=?, SalpLRNo=?,  SalpLRDate=?, SalpRemarks=?, SalpDiscPer=?,  SalpDiscAmt=?, SalpTotalAmount=?, SalpExcise=?,  SalpTax=?, SalpFreight=?, SalpOther=?, SalpMisc=?,  SalpRoundOff=?, SalpGrandTotal=?, SalpExcCode=?, SalpTaxCode=?, SalpFreightCode=?, SalpOtherCode=?, SalpMiscCode=?, SalpCashPName=?,  SalpCashAddress=?, SalpSeries=?, SalpTaxType=?, SalpDoctCode=? , SalpDueDate=?, SalpMRCode=?, SalpCashMobile=?, SalpRetAmount=?,  SalpModifyNo=SalpModifyNo+1 , SalpFreightDetail=?, SalpExtraCode=?, SalpExtra=?,  SalpTotalQty=?, SalpItemWiseTotDisc=?, SalpDelevTerms=?,  SalpExciseTerms=?  Where SalpInvoiceNo=? and CompId=? and FnYrCode=? ";
                cmd.CommandText = SQL;
                AddParams(cmd, DateInvoice, CodeParty, txtOrderNo.Text, DateOrder, txtChallanNo.Text, DateChallan, CodeTpt, txtWayBill.Text, txtCase.Text, txtWeight.Text, txtLRNo.Text, DateLR, txtRemarks.Text, txtDiscountPer.Text, txtDiscountBill.Text, txtTotalAmount.Text, txtExcise.Text, txtTax.Text, txtFreight.Text, txtOther.Text, txtMisc.Text, txtRound.Text, txtGrand.Text, ExciseCode, TaxCode, FreightCode, OtherCode, MiscCode, txtCashParty.Text, txtCashAddress.Text, strSeries, TaxType, DoctCode, DateDue, MRCode, txtMobile.Text, txtReturnAmt.Text, cbFreghtHead.Text, ExtraCode, txtExtra.Text, txtTotalQty.Text, TotItmWiseDisc, txtDeleveryTerms.Text, txtExciseTerms.Text, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();

                // Tax and excise rows are saved first and the detail rows after them. Commit
                // happens only when all of them have succeeded.
                SaleTaxExcSAVE(); SaleDetailModifyNew();
                OlTrSave.Commit();

            }
            catch (Exception)
            {
                // The error goes on to MODIFY, which shows it after the rollback and keeps the
                // form as it is.
                OlTrSave.Rollback();
                // throw on its own passes the original exception on with its stack trace.
                throw;
            }
        }
        /// <summary>
        /// Replaces the item rows: all detail rows of the invoice are deleted and SaleDetailSAVE
        /// writes them again. It uses OlTrSave, so it must only be called while that transaction is
        /// open.
        /// </summary>
        private void SaleDetailModifyNew()
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = GeneralClass.con;
            cmd.Transaction = OlTrSave;

            SQL = " Delete from tSalePerfDetail where SalpInvoiceNo=? and CompId=? and  FnYrCode=? ";
            cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery();

            SaleDetailSAVE();
        }

        /// <summary>
        /// Follows the same pattern as MODIFY: StatusCheck, a confirmation, then an OpDelete check
        /// for users other than ADMIN. Errors are shown as warnings.
        /// </summary>
        public void DELETE()
        {
            try
            {
                if (StatusCheck)
                {
                    DialogResult res = MessageBox.Show("Are you sure to Delete " + lblHeader.Text + " ?", "Confirm Record Deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (res == System.Windows.Forms.DialogResult.Yes)
                    {
                        if (GeneralClass.CurrUser.ToUpper().Trim().CompareTo("ADMIN") != 0)
                        {
                            DataRow row = GeneralClass.dtUsrAuthAssigned.AsEnumerable().Where(r => r["FormName"].ToString() == this.Name).Single();
                            if (Convert.ToBoolean(row["OpDelete"]) == false) { throw new Exception("You Are Not Authorised To Use This Option"); }
                        }
                        // Deletion is allowed only when the invoice date is strictly after the
                        // freeze date, so an invoice dated on the freeze date itself is refused.
                        if (dtpInvoiceDate.Value > GeneralClass.DataFreezUpto)
                        {
                            DeleteSaleCh();
                            MessageBox.Show(lblHeader.Text + " Deleted", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            Form_Reset();
                        }
                        else throw new Exception("Data Freez Can't SAVE/MODIFY");
                    }
                }
                else
                {

                    MessageBox.Show("Running in Save Mode ", "Message", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); }
        }

        /// <summary>
        /// In CancelMode the header row is kept and only its detail, tax and excise rows are
        /// removed. All the deletes share one transaction, and it is rolled back if any of them
        /// fails.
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

                if (!CancelMode)
                { SQL = " Delete from tSalePerf where SalpInvoiceNo=? and CompId=? and  FnYrCode=? "; cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery(); }

                SQL = " Delete from tSalePerfDetail Where SalpInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery();

                SQL = " Delete from tTaxSalePerf Where SalpTaxInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery();

                SQL = " Delete from tExcSalePerf Where SalpExcInvoiceNo=? and CompId=? and  FnYrCode=? ";
                cmd.CommandText = SQL; AddParams(cmd, txtInvoice.Text, GeneralClass.CompID, GeneralClass.FnYrCode); cmd.ExecuteNonQuery();

                OlTrSave.Commit();
            }
            catch (Exception)
            {
                OlTrSave.Rollback();
                throw;
            }

        }

        /// <summary>
        /// Asks before closing only when the item grid has more than one row. Otherwise the form
        /// closes at once.
        /// </summary>
        public void CLOSE()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult res = MessageBox.Show("Are you sure to Close ?", "Confirm For Close", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Yes)
                    this.Close();
            }
            else this.Close();
        }

        /// <summary>
        /// As with CLOSE, confirmation is asked only when the item grid has more than one row,
        /// because FillList clears it.
        /// </summary>
        public void LIST()
        {
            if (dgv1.Rows.Count > 1)
            {
                DialogResult res = MessageBox.Show("Are you sure to Refresh & See List ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Yes)
                    FillList();
            }
            else
                FillList();
        }
        /// <summary>
        /// Clears the item, tax and excise grids, so unsaved entries are lost. The list grid is
        /// then shown at a fixed position and size, filled by fillGrid, and given focus.
        /// </summary>
        private void FillList()
        {
            pnlLedger.Visible = false;
            dgv1.Rows.Clear();
            dgvTaxDetails.Rows.Clear(); dgvExciseDetails.Rows.Clear();
            dgvList.Visible = true;
            dgvList.Top = 18;
            dgvList.Height = 625;
            fillGrid();
            dgvList.Focus();
        }
        public void SHOW()
        {
        }
        /// <summary>
        /// Any exception from printing, exporting or mailing is shown here as a warning.
        /// </summary>
        public void PRINT()
        {
            try
            {
                PrintSale();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
        }

        private void PrintSale()
        {

            // The invoice number comes from the text box when the list is hidden, and from the
            // first cell of the selected list row when it is shown. If no row is selected,
            // CurrentRow is null and the error reaches PRINT.
            if (dgvList.Visible == false)
                GeneralClass.repvar = txtInvoice.Text;
            else
                GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

            // Yes prints, No exports and emails, and Cancel does nothing.
            DialogResult res = MessageBox.Show("For Print Select Yes \n\n For Direct Email To Party Select NO ? ", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                // When no print detail needs to be asked for, the report form opens at once as a
                // child of the same MDI parent, with invoice type P1. Otherwise the print panel is
                // shown with its first format already selected.
                if (GeneralClass.AskPrintDetailReqrd == "False")
                {
                    GeneralClass.RepSaleInvoiceType = "P1";
                    RptSale objRptSale = new RptSale();
                    objRptSale.MdiParent = this.MdiParent;
                    objRptSale.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.SelectedIndex = 0; cbPrintFormat.Focus();
                }
            }
            else if (res == System.Windows.Forms.DialogResult.No)
            {
                // The report's own logon is replaced on every table with the configured server,
                // database and user, so the export reads the current database.
                CrystalDecisions.Shared.ConnectionInfo objConnectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
                objConnectionInfo.ServerName = GeneralClass.ServerNameReport;
                objConnectionInfo.DatabaseName = GeneralClass.DataBaseName;
                objConnectionInfo.UserID = GeneralClass.DataBaseUser;
                objConnectionInfo.Password = GeneralClass.DataBasePassword;

                CrystalDecisions.CrystalReports.Engine.ReportDocument objrpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                string repPath = Application.StartupPath + "\\SalePerforma.rpt";
                objrpt.Load(repPath);

                CrystalDecisions.CrystalReports.Engine.Tables objtables = objrpt.Database.Tables;
                foreach (CrystalDecisions.CrystalReports.Engine.Table objtable in objtables)
                {
                    CrystalDecisions.Shared.TableLogOnInfo objTableLogOnInfo = objtable.LogOnInfo;
                    objTableLogOnInfo.ConnectionInfo = objConnectionInfo;
                    objtable.ApplyLogOnInfo(objTableLogOnInfo);
                }
                // The report is limited to the one invoice of this company and year; quotes in the
                // number are doubled for the formula string.
                objrpt.RecordSelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + GeneralClass.repvar.Replace("'", "''") + "' and {V_SaleRepPerf.CompId}='" + GeneralClass.CompID + "' and {V_SaleRepPerf.FnYrCode}='" + GeneralClass.FnYrCode + "' ";
                // The PDF is written to the same path in the startup folder each time, and the
                // file on that path is then attached to the mail.
                objrpt.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, Application.StartupPath + "/PI.pdf");

                // Mail errors are shown in a plain box here and do not reach PRINT. Errors from
                // loading or exporting the report are outside this block and do reach PRINT.
                try
                {
                    MailMessage msg = new MailMessage();
                    msg.From = new MailAddress(GeneralClass.EmailIdSender);

                    // The party's email is read from its ledger through a join on this invoice's
                    // header, with quotes in the invoice number doubled.
                    string Email = GeneralClass.FindCode("Select Email from mLedger Join tSalePerf on mLedger.LdgCode=tSalePerf.SalpLdgCode Where SalpInvoiceNo='" + GeneralClass.repvar.Replace("'", "''") + "' and tSalePerf.CompId='" + GeneralClass.CompID + "' and tSalePerf.FnYrCode='" + GeneralClass.FnYrCode + "' ", "mLedger");

                    // The address is used only if it is not blank and contains "@". Otherwise the
                    // user is asked to check the ledger's email.
                    if (Email.Trim() != "" && Email.Contains("@") == true)
                    {
                        msg.To.Add(Email);
                        msg.Subject = "Performa Invoice No. :" + GeneralClass.repvar;
                        msg.Body = "Dear Sir/Madam, \n\n Please find the attached Performa Invoice \n\n " + GeneralClass.CompNameMain;

                        // The host and port come from settings, and the sender's address and
                        // password are used as credentials over SSL. Convert.ToInt32 throws if the
                        // port setting is not a number.
                        SmtpClient client = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                        client.Credentials = new System.Net.NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                        client.EnableSsl = true;
                        msg.Attachments.Add(new Attachment(Application.StartupPath + "/PI.pdf"));
                        try
                        {
                            client.Send(msg);

                            MessageBox.Show("Performa Invoice has been sent to " + Email, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        finally
                        {
                            // The message and client are disposed whether or not the send succeeds.
                            msg.Dispose();
                            client.Dispose();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
                catch (Exception Ex)
                { MessageBox.Show(Ex.Message); }
            }
        }
    }
}
