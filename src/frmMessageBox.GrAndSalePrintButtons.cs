/*
 * Drives the follow-up actions of a message-box form: printing, exporting and emailing a GR,
 * collecting category rows for a GR entry, and printing, previewing or exporting a sale invoice or
 * challan. The GR paths load repTptGR.rpt, apply the GeneralClass database logon to each report
 * table and filter on the booking number in GeneralClass.repvar. The sale paths choose a .rpt file
 * from the bill/challan mode, the wholesale/retail setting and the print style, then also filter
 * on repvar. Category grid rows go to ClassForLocVar.dtCategoriesAddedMoreThanOne, whose count the
 * GR export and email pass to the report.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
namespace DRATAVIO
{
    public partial class frmMessageBox : Form, ICommon
    {
        /// <summary>
        /// Disables the button while the modal question is open and the chosen action runs, then
        /// enables it again. A Yes answer calls GrPrintFunc, and every other answer, No or Cancel,
        /// calls GrCreatePdfFun. Both receive 2, the number in the button's name.
        /// </summary>
        private void btnPrint2CopyGrPrinting_Click(object sender, EventArgs e)
        {
            btnPrint2CopyGrPrinting.Enabled = false;
            DialogResult result = MessageBox.Show("Select YES for Print or Select NO for Create PDF", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);            
            if (result == DialogResult.Yes)
                GrPrintFunc(2);
            else               
                GrCreatePdfFun(2);            
            btnPrint2CopyGrPrinting.Enabled = true;
        }
        /// <summary>
        /// Same flow as the two-copy handler, passing 3 to GrPrintFunc or GrCreatePdfFun.
        /// </summary>
        private void btnPrint3CopyGrPrinting_Click(object sender, EventArgs e)
        {
            btnPrint3CopyGrPrinting.Enabled = false;
            DialogResult result = MessageBox.Show("Select YES for Print or Select NO for Create PDF", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                GrPrintFunc(3);
            else
                GrCreatePdfFun(3);
            btnPrint3CopyGrPrinting.Enabled = true;
        }   
        /// <summary>
        /// Same flow as the two-copy handler, passing 4 to GrPrintFunc or GrCreatePdfFun.
        /// </summary>
        private void btnPrint4CopyGrPrinting_Click(object sender, EventArgs e)
        {
            btnPrint4CopyGrPrinting.Enabled = false;
            DialogResult result = MessageBox.Show("Select YES for Print or Select NO for Create PDF", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                GrPrintFunc(4);
            else
                GrCreatePdfFun(4);
            btnPrint4CopyGrPrinting.Enabled = true;
        }
        /// <summary>
        /// Same flow as the two-copy handler, passing 6 to GrPrintFunc or GrCreatePdfFun.
        /// </summary>
        private void btnPrint6CopyGrPrinting_Click(object sender, EventArgs e)
        {
            btnPrint6CopyGrPrinting.Enabled = false;
            DialogResult result = MessageBox.Show("Select YES for Print or Select NO for Create PDF", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
                GrPrintFunc(6);
            else
                GrCreatePdfFun(6);
            btnPrint6CopyGrPrinting.Enabled = true;
        }
        /// <summary>
        /// Exports the GR report for the current booking to a PDF at a path the user picks. Nothing
        /// is loaded or written unless the save dialog returns OK.
        /// </summary>
        private void btnCreatePdfGrPrinting_Click(object sender, EventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.Database crSubDB;
            CrystalDecisions.CrystalReports.Engine.Tables crTables;

            // Connection settings from GeneralClass that are applied to each report table below,
            // in place of the logon stored in the .rpt file.
            CrystalDecisions.Shared.ConnectionInfo inf = new CrystalDecisions.Shared.ConnectionInfo();
            inf.ServerName = GeneralClass.ServerNameReport;
            inf.DatabaseName = GeneralClass.DataBaseName;
            inf.UserID = GeneralClass.DataBaseUser;
            inf.Password = GeneralClass.DataBasePassword;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF Files (*.pdf), | *.pdf";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The path is relative, so the file is looked up from the process's current
                // directory.
                rptDoc.Load("repTptGR.rpt");

                crSubDB = rptDoc.Database;
                crTables = crSubDB.Tables;
                // Copies each table's LogOnInfo, puts the shared connection into it and applies it
                // back to that table. This happens before the record filter is set and before the
                // export.
                foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                {
                    CrystalDecisions.Shared.TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                    crTableLogOnInfo.ConnectionInfo = inf;
                    crTable.ApplyLogOnInfo(crTableLogOnInfo);
                }
                int NoOfRowsInSubReport = 0;
                // The NoOfRowsInSubReport formula is written only when the multiple-categories
                // setting is on. The count stays 0 when the category table is empty or its first
                // cell is null. Otherwise it is the table's row count, so three added category
                // rows give the text "3".
                if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
                {
                    if (ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count > 0 && ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows[0][0] != null)
                        NoOfRowsInSubReport = ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count;
                    rptDoc.DataDefinition.FormulaFields["NoOfRowsInSubReport"].Text = NoOfRowsInSubReport.ToString();
                }
                // Limits the report to the docket whose booking number equals GeneralClass.repvar,
                // placed between single quotes as a string literal.
                rptDoc.RecordSelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
                rptDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                rptDoc.Dispose();
            }
        }
        /// <summary>
        /// Builds the same GR PDF as the export button, saves it as GR.pdf in the application's
        /// startup folder, then mails it to the email address on the docket's party ledger. The
        /// report step runs outside the try block, so only failures from the mail setup onward are
        /// caught and shown.
        /// </summary>
        private void btnEmailToPartyGrPrinting_Click(object sender, EventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.Database crSubDB;
            CrystalDecisions.CrystalReports.Engine.Tables crTables;
            CrystalDecisions.Shared.ConnectionInfo inf = new CrystalDecisions.Shared.ConnectionInfo();
            inf.ServerName = GeneralClass.ServerNameReport;
            inf.DatabaseName = GeneralClass.DataBaseName;
            inf.UserID = GeneralClass.DataBaseUser;
            inf.Password = GeneralClass.DataBasePassword;

            CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
            rptDoc.Load("repTptGR.rpt");

            crSubDB = rptDoc.Database;
            crTables = crSubDB.Tables;
            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
            {
                CrystalDecisions.Shared.TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                crTableLogOnInfo.ConnectionInfo = inf;
                crTable.ApplyLogOnInfo(crTableLogOnInfo);
            }
            int NoOfRowsInSubReport = 0;
            if (GeneralClass.TptCategoriesMoreThanOneInGrEntryReqrd)
            {
                if (ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count > 0 && ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows[0][0] != null)
                    NoOfRowsInSubReport = ClassForLocVar.dtCategoriesAddedMoreThanOne.Rows.Count;
                rptDoc.DataDefinition.FormulaFields["NoOfRowsInSubReport"].Text = NoOfRowsInSubReport.ToString();
            }
            rptDoc.RecordSelectionFormula = "{V_TptBookingDocket.DocBookingNo}='" + GeneralClass.repvar + "' ";
            // The file name is fixed, so each run overwrites the previous GR.pdf. The same path is
            // attached to the mail below.
            rptDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, Application.StartupPath + "/GR" + ".pdf");
            // The report is closed and disposed before mailing starts. The attachment reads from
            // the exported file, not from the report object.
            rptDoc.Close(); rptDoc.Dispose();
            try
            {
                System.Net.Mail.MailMessage eMail = new System.Net.Mail.MailMessage();
                eMail.From = new System.Net.Mail.MailAddress(GeneralClass.EmailIdSender);
                // Single quotes are doubled so the booking number and company id can sit inside
                // the quoted SQL literals. Null values become empty strings.
                string BookingNoSql = (GeneralClass.repvar ?? "").Replace("'", "''");
                string CompIdSql = (GeneralClass.CompID ?? "").Replace("'", "''");
                // Joins the party ledger to the docket by party code and returns the ledger email
                // and the docket's DocLrNo. Only the first returned row is used.
                SQL = " Select Email, DocLrNo from mLedger Join tptBookingDocket on mLedger.LdgCode=tptBookingDocket.DocParty Where DocBookingNo='" + BookingNoSql
                + "' and tptBookingDocket.CompId='" + CompIdSql + "' ";
                DataTable dtEmail = GeneralClass.SelectionQuery(SQL);
                if (dtEmail.Rows.Count > 0)
                {
                    string PartyEmail = dtEmail.Rows[0][0].ToString();
                    GeneralClass.FindCode("Select Email from mLedger Join tptBookingDocket on mLedger.LdgCode=tptBookingDocket.DocParty Where DocBookingNo='" + BookingNoSql
                    + "' and tptBookingDocket.CompId='" + CompIdSql + "' ", "mLedger");
                    // The address must be non-blank and contain '@'. If it fails this check, or if
                    // the query returns no row, a warning is shown and no mail is sent.
                    if (PartyEmail.Trim() != "" && PartyEmail.Contains("@"))
                    {
                        eMail.To.Add(PartyEmail);
                        // The subject carries DocLrNo from the same query row as the address.
                        eMail.Subject = "G.R. No. :" + dtEmail.Rows[0]["DocLrNo"].ToString();
                        eMail.Body = "Dear Sir/Madam, \n\n Please find the attached G.R. \n\n " + GeneralClass.CompNameMain;

                        // Convert.ToInt32 throws if the configured port is not numeric, and the
                        // outer catch then shows that message.
                        System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                        // The sender address also serves as the SMTP user name, and the connection
                        // uses SSL.
                        smtp.Credentials = new System.Net.NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                        smtp.EnableSsl = true;
                        // Attaches the GR.pdf that was exported to the startup folder above.
                        eMail.Attachments.Add(new System.Net.Mail.Attachment(Application.StartupPath + "/GR" + ".pdf"));
                        try
                        {
                            smtp.Send(eMail);
                            MessageBox.Show("GR has been sent to " + PartyEmail, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        finally
                        {
                            // The message and client are disposed whether or not the send succeeds.
                            eMail.Dispose(); smtp.Dispose();
                        }
                    }
                    else
                        MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                    MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, the message setup or the send is shown by its message
                // text only. Nothing is retried.
                MessageBox.Show(ex.Message);
            }           
        }
        /// <summary>
        /// Stores the report title in GeneralClass.RepVoucName first, then opens RptVouchers as a
        /// child of this form's MDI parent without waiting for it to close.
        /// </summary>
        private void btnSinglePreviewGrPrinting_Click(object sender, EventArgs e)
        {
            GeneralClass.RepVoucName = "GR Single (Preview)";
            RptVouchers showreport = new RptVouchers() { MdiParent = this.MdiParent };
            showreport.Show();
        }
        /// <summary>
        /// Enter on the unit box adds one category row to the grid. This happens only when the
        /// particulars and unit are filled and the box count or the charged weight is positive.
        /// Other keys are ignored.
        /// </summary>
        private void cbUnit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cbCategory.Text.Trim() != "" && cbUnit.Text.Trim() != "")
                {
                    // Blank or non-numeric text counts as not above zero. A
                    // row is accepted when either the box count or the charged weight is above
                    // zero. The charged weight is converted only when the box count is not
                    // positive.
                    float NoOfCase, ChargedWeight;
                    if ((float.TryParse(txtNoOfCase.Text, out NoOfCase) && NoOfCase > 0) || (float.TryParse(txtChargedWeight.Text, out ChargedWeight) && ChargedWeight > 0))
                    {
                        // Maps the displayed unit and category text back to their codes. First()
                        // throws if no lookup row matches the text exactly, for example when text
                        // typed into the combo box is not in the list.
                        string UntCode = dtUnitsForGrCatAdd.AsEnumerable()
                             .Where(r => r["Unit"].ToString() == cbUnit.Text)
                             .Select(d => d["UntCode"].ToString()).First();
                        string CatCode = dtCategorysForGrCatAdd.AsEnumerable()
                             .Where(r => r["Category"].ToString() == cbCategory.Text)
                             .Select(d => d["CatCode"].ToString()).First();
                        // After Rows.Add, the new row sits at RowCount - 1 and its serial is
                        // RowCount. With two rows already in the grid, the new row is at index 2
                        // and gets 3. The booking number is left empty, and the box count and
                        // weights are stored as the raw typed text.
                        dgv1GrCategoriesAdd.Rows.Add();
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcSr"].Value = dgv1GrCategoriesAdd.RowCount;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcBookingNo"].Value = "";
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcCategory"].Value = cbCategory.Text;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcNoOfBox"].Value = txtNoOfCase.Text;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcActualWeight"].Value = txtActualWeight.Text;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcChargedWeight"].Value = txtChargedWeight.Text;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcUnit"].Value = cbUnit.Text;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcCategoryCode"].Value = CatCode;
                        dgv1GrCategoriesAdd.Rows[dgv1GrCategoriesAdd.RowCount - 1].Cells["DcUnitCode"].Value = UntCode;
                        // Focus returns to the category box for the next row. The entry fields
                        // keep their values.
                        cbCategory.Focus();
                    }
                    else
                        MessageBox.Show("Please Check Charged Weight/No Of Case", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                else
                    MessageBox.Show("Please Check Particulars/Unit", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        /// <summary>
        /// Needs more than one grid row. With zero or one row the warning is shown and nothing is
        /// stored.
        /// </summary>
        private void btnProceedGrCategoriesAdd_Click(object sender, EventArgs e)
        {
            if (dgv1GrCategoriesAdd.Rows.Count > 1)
            {
                // A string-typed table with seven columns, in the same order that each row is
                // filled below.
                DataTable dtTemp = new DataTable();
                dtTemp.Columns.Add("Sr", typeof(string)); dtTemp.Columns.Add("BookingNo", typeof(string));
                dtTemp.Columns.Add("CatCode", typeof(string)); dtTemp.Columns.Add("UntCode", typeof(string));
                dtTemp.Columns.Add("NoOfBox", typeof(string)); dtTemp.Columns.Add("ActualWt", typeof(string));
                dtTemp.Columns.Add("ChargedWt", typeof(string));
                // Every grid row is copied. A row with any null cell value throws at ToString.
                for (int i = 0; i < dgv1GrCategoriesAdd.Rows.Count; i++)
                {
                    DataRow DataRow = dtTemp.NewRow();
                    DataRow[0] = dgv1GrCategoriesAdd.Rows[i].Cells["DcSr"].Value.ToString();
                    DataRow[1] = dgv1GrCategoriesAdd.Rows[i].Cells["DcBookingNo"].Value.ToString();
                    DataRow[2] = dgv1GrCategoriesAdd.Rows[i].Cells["DcCategoryCode"].Value.ToString();
                    DataRow[3] = dgv1GrCategoriesAdd.Rows[i].Cells["DcUnitCode"].Value.ToString();
                    DataRow[4] = dgv1GrCategoriesAdd.Rows[i].Cells["DcNoOfBox"].Value.ToString();
                    DataRow[5] = dgv1GrCategoriesAdd.Rows[i].Cells["DcActualWeight"].Value.ToString();
                    DataRow[6] = dgv1GrCategoriesAdd.Rows[i].Cells["DcChargedWeight"].Value.ToString();
                    dtTemp.Rows.Add(DataRow);
                }
                // Hands the rows to ClassForLocVar.dtCategoriesAddedMoreThanOne, which the GR
                // export and email read for the NoOfRowsInSubReport count, then closes the form.
                ClassForLocVar.dtCategoriesAddedMoreThanOne = dtTemp;
                Close();
            }
            else
                MessageBox.Show("No Particulars Added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        /// <summary>
        /// Enter moves focus through category, box count, actual weight, charged weight and unit,
        /// in that order. Enter on the unit box then adds the row.
        /// </summary>
        private void cbCategory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtNoOfCase.Focus();
        }
        private void txtNoOfCase_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtActualWeight.Focus();
        }
        private void txtActualWeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtChargedWeight.Focus();
        }
        private void txtChargedWeight_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) cbUnit.Focus();
        }
        /// <summary>
        /// Each document checkbox turns red while it has focus and turns back to black when focus
        /// leaves, which marks the current field.
        /// </summary>
        private void chbWarrantyCard_Enter(object sender, EventArgs e)
        {
            chbWarrantyCard.ForeColor = System.Drawing.Color.Red;
        }
        private void chbWarrantyCard_Leave(object sender, EventArgs e)
        {
            chbWarrantyCard.ForeColor = System.Drawing.Color.Black;
        }
        private void chbBillCopy_Enter(object sender, EventArgs e)
        {
            chbBillCopy.ForeColor = System.Drawing.Color.Red;
        }
        private void chbBillCopy_Leave(object sender, EventArgs e)
        {
            chbBillCopy.ForeColor = System.Drawing.Color.Black;
        }
        private void chbServiceBuyReport_Enter(object sender, EventArgs e)
        {
            chbServiceBuyReport.ForeColor = System.Drawing.Color.Red;
        }
        private void chbServiceBuyReport_Leave(object sender, EventArgs e)
        {
            chbServiceBuyReport.ForeColor = System.Drawing.Color.Black;
        }
        private void chbDisttBillCopy_Enter(object sender, EventArgs e)
        {
            chbDisttBillCopy.ForeColor = System.Drawing.Color.Red;
        }
        private void chbDisttBillCopy_Leave(object sender, EventArgs e)
        {
            chbDisttBillCopy.ForeColor = System.Drawing.Color.Black;
        }
        private void chbBatteryTestReport_Enter(object sender, EventArgs e)
        {
            chbBatteryTestReport.ForeColor = System.Drawing.Color.Red;
        }
        private void chbBatteryTestReport_Leave(object sender, EventArgs e)
        {
            chbBatteryTestReport.ForeColor = System.Drawing.Color.Black;
        }
        /// <summary>
        /// Enter walks through the checkboxes in order, then moves on to the depositor name and the
        /// receiver name.
        /// </summary>
        private void chbWarrantyCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbBillCopy.Focus();
        }
        private void chbBillCopy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbServiceBuyReport.Focus();
        }
        private void chbServiceBuyReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbDisttBillCopy.Focus();
        }
        private void chbDisttBillCopy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) chbBatteryTestReport.Focus();
        }
        private void chbBatteryTestReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtDepositorName.Focus();
        }
        private void txtDepositorName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return) txtReceiverName.Focus();
        }
        /// <summary>
        /// In invoice mode, sets the report type to "FG" and opens RptSale. Any other mode opens
        /// RptSaleChallan. Both open non-modally under this form's MDI parent.
        /// </summary>
        private void btnPreviewSalePrint_Click(object sender, EventArgs e)
        {
            btnPreviewSalePrint.Enabled = false;
            if (GeneralClass.BillChallanMode == "Invoice")
            {
                GeneralClass.RepSaleInvoiceType = "FG";
                RptSale showreport = new RptSale() { MdiParent = this.MdiParent };
                showreport.Show();
            }
            else
            {
                RptSaleChallan showreport = new RptSaleChallan() { MdiParent = this.MdiParent };
                showreport.Show();
            }
            btnPreviewSalePrint.Enabled = true;
        }
        private void btnSinglePreviewSalePrint_Click(object sender, EventArgs e)
        {
            btnSinglePreviewSalePrint.Enabled = false;
            SinglePreviewSaleInv();
            btnSinglePreviewSalePrint.Enabled = true;
        }
        /// <summary>
        /// Works out the .rpt file for a single-document preview and stores it in
        /// ClassForLocVar.SaleFileNameSingPrevForMsgBox. It then opens RptSale with the report type
        /// set to the MsgBox single-preview value.
        /// </summary>
        private void SinglePreviewSaleInv()
        {
            string FileName = "";
            // BUNDLE overrides every other setting. Otherwise, invoice mode picks the wholesale or
            // retail base name, and any SaleInvTypeWhsRtl value other than "WholeSale" counts as
            // retail. Other modes use the challan base name.
            if (cbPrintStyle.Text.Trim().Equals("BUNDLE"))
            {
                FileName = "SaleBundle.rpt";
            }
            else if (GeneralClass.BillChallanMode == "Invoice")
            {
                if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale")
                {
                    if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameWHS;
                    else
                    {
                        // Style index 0 uses the base name unchanged. Index n replaces the last
                        // four characters with n + 1 and ".rpt", so a base of "Inv.rpt" with index
                        // 2 gives "Inv3.rpt". With no selection the index is -1, which gives
                        // "Inv0.rpt". A base shorter than four characters throws.
                        FileName = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                        FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                    }
                }
                else
                {
                    if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameRetail;
                    else
                    {
                        FileName = GeneralClass.SaleReportFileNameRetail.Substring(0, GeneralClass.SaleReportFileNameRetail.Length - 4);
                        // Same naming rule, applied to the retail base name.
                        FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                    }
                }
            }
            else
            {
                if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameChallan;
                else
                {
                    FileName = GeneralClass.SaleReportFileNameChallan.Substring(0, GeneralClass.SaleReportFileNameChallan.Length - 4);
                    // Same naming rule, applied to the challan base name.
                    FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                }
            }
            // Both shared values are set before RptSale is created.
            ClassForLocVar.SaleFileNameSingPrevForMsgBox = FileName;
            GeneralClass.RepSaleInvoiceType = "Single (Preview) MsgBox";
            RptSale showreport = new RptSale() { MdiParent = this.MdiParent };
            showreport.Show();
        }
        /// <summary>
        /// Prints one sale invoice or challan to a printer the user picks, with val written to the
        /// report's PrintType formula. Nothing happens if the print dialog is cancelled.
        /// </summary>
        private void OrgDupTripForSaleInv(string val)
        {
            // The dialog writes the chosen printer into printDocument1's settings, which are read
            // back right after OK.
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                string printerName = printDocument1.PrinterSettings.PrinterName;
                CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                string FileName = "";
                // The file is chosen by the same rules as the single preview: BUNDLE first, then
                // the mode, the sale type and the style index.
                if (cbPrintStyle.Text.Trim().Equals("BUNDLE"))
                {
                    FileName = "SaleBundle.rpt";
                }
                else
                {
                    if (GeneralClass.BillChallanMode == "Invoice")
                    {
                        if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale")
                        {
                            if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameWHS;
                            else
                            {
                                FileName = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                                FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                            }
                        }
                        else
                        {
                            if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameRetail;
                            else
                            {
                                FileName = GeneralClass.SaleReportFileNameRetail.Substring(0, GeneralClass.SaleReportFileNameRetail.Length - 4);
                                FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                            }
                        }
                    }
                    else
                    {
                        if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameChallan;
                        else
                        {
                            FileName = GeneralClass.SaleReportFileNameChallan.Substring(0, GeneralClass.SaleReportFileNameChallan.Length - 4);
                            FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                        }
                    }
                }                
                rptDoc.Load(FileName);
                // val must already be a formula string literal. The callers pass it wrapped in
                // single quotes, such as 'ORIGINAL'.
                rptDoc.DataDefinition.FormulaFields["PrintType"].Text = val;
                // Uses the form's crSubDB, crTables and inf rather than locals, so the connection
                // applied here is whatever inf holds at this point.
                crSubDB = rptDoc.Database;
                crTables = crSubDB.Tables;
                foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                {
                    CrystalDecisions.Shared.TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                    crTableLogOnInfo.ConnectionInfo = inf;
                    crTable.ApplyLogOnInfo(crTableLogOnInfo);
                }
                // Invoice mode filters on the invoice number, using the production view when
                // CompTaxType is "PROD" and the regular sale view otherwise. Other modes filter
                // the challan view on the challan number. In every case the key is
                // GeneralClass.repvar.
                if (GeneralClass.BillChallanMode == "Invoice")
                {
                    if (GeneralClass.CompTaxType == "PROD")
                        rptDoc.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                    else
                        rptDoc.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                }
                else
                    rptDoc.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                // Prints one collated copy, and a start and end page of 0 prints all pages.
                rptDoc.PrintOptions.PrinterName = printerName;
                rptDoc.PrintToPrinter(1, true, 0, 0);
                rptDoc.Close(); rptDoc.Dispose();
            }
        }
        /// <summary>
        /// The original, duplicate and triplicate buttons share one print path and differ only in
        /// the quoted label passed for PrintType. Each disables its button until printing returns.
        /// </summary>
        private void btnOriginalSalePrint_Click(object sender, EventArgs e)
        {
            btnOriginalSalePrint.Enabled = false;
            OrgDupTripForSaleInv("'ORIGINAL'");
            btnOriginalSalePrint.Enabled = true;
        }
        private void btnDuplicateSalePrint_Click(object sender, EventArgs e)
        {
            btnDuplicateSalePrint.Enabled = false;
            OrgDupTripForSaleInv("'DUPLICATE'");
            btnDuplicateSalePrint.Enabled = true;
        }
        private void btnTriplicateSalePrint_Click(object sender, EventArgs e)
        {
            btnTriplicateSalePrint.Enabled = false;
            OrgDupTripForSaleInv("'TRIPLICATE'");
            btnTriplicateSalePrint.Enabled = true;
        }
        /// <summary>
        /// Exports the sale invoice or challan to a PDF at a path the user picks. It uses the same
        /// file choice, logon and record filter as the printed copies but does not set PrintType.
        /// </summary>
        private void btnPdfCreateSalePrint_Click(object sender, EventArgs e)
        {
            btnPdfCreateSalePrint.Enabled = false;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF Files (*.pdf), | *.pdf";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                CrystalDecisions.CrystalReports.Engine.ReportDocument rptDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                string FileName = "";
                if (cbPrintStyle.Text.Trim().Equals("BUNDLE"))
                {
                    FileName = "SaleBundle.rpt";
                }
                else if (GeneralClass.BillChallanMode == "Invoice")
                {
                    if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale")
                    {
                        if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameWHS;
                        else
                        {
                            FileName = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                            FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                        }
                    }
                    else
                    {
                        if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameRetail;
                        else
                        {
                            FileName = GeneralClass.SaleReportFileNameRetail.Substring(0, GeneralClass.SaleReportFileNameRetail.Length - 4);
                            FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                        }
                    }
                }
                else
                {
                    if (cbPrintStyle.SelectedIndex == 0) FileName = GeneralClass.SaleReportFileNameChallan;
                    else
                    {
                        FileName = GeneralClass.SaleReportFileNameChallan.Substring(0, GeneralClass.SaleReportFileNameChallan.Length - 4);
                        FileName = FileName + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                    }
                }
                // In the PDF export, the file name depends only on the mode, the sale type and the
                // style index, unless BUNDLE is selected.
                rptDoc.Load(FileName);
                // Again uses the form's crSubDB, crTables and inf fields.
                crSubDB = rptDoc.Database;
                crTables = crSubDB.Tables;
                foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                {
                    CrystalDecisions.Shared.TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                    crTableLogOnInfo.ConnectionInfo = inf;
                    crTable.ApplyLogOnInfo(crTableLogOnInfo);
                }
                if (GeneralClass.BillChallanMode == "Invoice")
                {
                    if (GeneralClass.CompTaxType == "PROD")
                        rptDoc.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                    else
                        rptDoc.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                }
                else
                    rptDoc.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                // The success message appears only after the export returns. Cancelling the save
                // dialog skips everything except re-enabling the button.
                rptDoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, saveFileDialog.FileName);
                rptDoc.Dispose();
                MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            btnPdfCreateSalePrint.Enabled = true;
        }
    }
}
