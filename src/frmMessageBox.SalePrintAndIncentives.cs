/*
 * Prints, previews, emails and labels a sale invoice or challan through Crystal Reports, and
 * collects staff incentives for a sale. The print handlers choose a .rpt file from
 * GeneralClass.BillChallanMode, GeneralClass.SaleInvTypeWhsRtl and the cbPrintStyle index. They
 * then point every report table at the form's inf connection through the shared crSubDB and
 * crTables fields and filter on GeneralClass.repvar before exporting or printing. The incentive
 * handlers take a staff name and a percent or amount and convert one into the other against
 * ClassForLocVar.SaleGrandTotal. Each entry is added as a grid row and the total is recomputed;
 * Proceed hands the grid to ClassForLocVar as a DataTable and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Windows.Forms.DataVisualization.Charting;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

using System.Linq;

namespace DRATAVIO
{
    public partial class frmMessageBox : Form, ICommon
    {
        /// <summary>
        /// Prepares text for a single-quoted SQL literal by doubling each apostrophe, so O'Neil
        /// becomes O''Neil; null comes back as an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Exports the current sale document to a PDF in the application folder, looks up the
        /// party's email in the ledger and mails the PDF to it. Report loading and export run
        /// before the try block, so a failure there is not reported by the catch below.
        /// </summary>
        private void btnEmailToPartySalePrint_Click(object sender, EventArgs e)
        {
            ReportDocument pDocToOpen = new ReportDocument();

            // Style index 0 uses the configured file as it is. Any other index n cuts the last
            // four characters, the ".rpt" extension, and appends n+1. For example, "Sale.rpt" at
            // index 2 gives "Sale3.rpt". The configured name therefore has to end in that
            // four-character extension.
            string sFileNameWHS = "";
            if (GeneralClass.BillChallanMode != "Invoice")
            {
                if (cbPrintStyle.SelectedIndex == 0)
                    sFileNameWHS = GeneralClass.SaleReportFileNameChallan;
                else
                {
                    sFileNameWHS = GeneralClass.SaleReportFileNameChallan.Substring(0, GeneralClass.SaleReportFileNameChallan.Length - 4);
                    sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                }
            }
            else if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale")
            {
                if (cbPrintStyle.SelectedIndex == 0)
                    sFileNameWHS = GeneralClass.SaleReportFileNameWHS;
                else
                {
                    sFileNameWHS = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                    sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                }
            }
            else
            {
                if (cbPrintStyle.SelectedIndex == 0)
                    sFileNameWHS = GeneralClass.SaleReportFileNameRetail;
                else
                {
                    sFileNameWHS = GeneralClass.SaleReportFileNameRetail.Substring(0, GeneralClass.SaleReportFileNameRetail.Length - 4);
                    sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                }
            }

            pDocToOpen.Load(sFileNameWHS);

            // crSubDB and crTables are form fields shared by all the print handlers; each handler
            // overwrites them with the report it has just loaded.
            crSubDB = pDocToOpen.Database;
            crTables = crSubDB.Tables;

            // Every table in the report gets the form's inf connection info, so the report reads
            // from the connection the form holds rather than the one saved in the .rpt file.
            foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
            {
                TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                crTableLogOnInfo.ConnectionInfo = inf;
                crTable.ApplyLogOnInfo(crTableLogOnInfo);
            }

            // Invoices filter on SalInvoiceNo, in V_SaleRepProd when CompTaxType is "PROD" and
            // otherwise in V_SalRep; challans filter on SchChallanNo in V_SaleChRep. In each case
            // the document number sits between single quotes.
            if (GeneralClass.BillChallanMode == "Invoice")
            {
                if (GeneralClass.CompTaxType == "PROD")
                    pDocToOpen.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                else
                    pDocToOpen.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
            }
            else
                pDocToOpen.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

            // Refresh makes the report pick up the new logon and selection formula before it is
            // exported.
            pDocToOpen.Refresh();

            // The PDF path depends only on the mode, for example SaleInvoice.pdf when the mode is
            // "Invoice", so each export overwrites the last one. The same path is attached to the
            // mail below.
            pDocToOpen.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/Sale" + GeneralClass.BillChallanMode + ".pdf");
            // The report object is released here, before the mail step; the exported file stays on
            // disk.
            pDocToOpen.Close();
            pDocToOpen.Dispose();
            // Declared outside the try so the finally block can dispose whichever of the two was
            // created.
            MailMessage email = null;
            SmtpClient smtp = null;
            try
            {
                email = new MailMessage();

                email.From = new MailAddress(GeneralClass.EmailIdSender);

                string sEmailId = "";
                // FindCode joins the ledger to the sale header, or to the challan header, by
                // ledger code and filters on the document number and CompID. Both values are
                // passed through SqlText first.
                if (GeneralClass.BillChallanMode == "Invoice")
                    sEmailId = GeneralClass.FindCode("Select Email from mLedger Join tSale on mLedger.LdgCode=tSale.SalLdgCode Where SalInvoiceNo='" + SqlText(GeneralClass.repvar) + "' and tSale.CompId='" + SqlText(GeneralClass.CompID) + "' ", "mLedger");
                else
                    sEmailId = GeneralClass.FindCode("Select Email from mLedger Join tSaleChallan on mLedger.LdgCode=tSaleChallan.SchLdgCode Where SchChallanNo='" + SqlText(GeneralClass.repvar) + "' and tSaleChallan.CompId='" + SqlText(GeneralClass.CompID) + "' ", "mLedger");

                // Only a non-blank value containing "@" is used as an address; otherwise a warning
                // is shown and nothing is sent.
                if (sEmailId.Trim() != "" && sEmailId.Contains("@"))
                {
                    email.To.Add(sEmailId);

                    email.Subject = "Sale " + GeneralClass.BillChallanMode + " No. :" + GeneralClass.repvar;
                    email.Body = "Dear Sir/Madam, \n\n Please find the attached " + GeneralClass.BillChallanMode + " \n\n " + GeneralClass.CompNameMain;

                    // The port is stored as text and converted here, so a non-numeric value throws
                    // and ends up in the catch. SSL is always on, and the sender address and
                    // password act as the credentials.
                    smtp = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));

                    smtp.Credentials = new System.Net.NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                    smtp.EnableSsl = true;

                    email.Attachments.Add(new Attachment(Application.StartupPath + "/Sale" + GeneralClass.BillChallanMode + ".pdf"));

                    // Send blocks until the server accepts or rejects the message; the
                    // confirmation only appears after it returns.
                    smtp.Send(email);
                    MessageBox.Show("Your " + GeneralClass.BillChallanMode + " has been sent to " + sEmailId, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The message and client are disposed here after a successful send; the
                    // finally block below also disposes them when the send fails.
                    email.Dispose();
                    smtp.Dispose();
                }
                else
                {
                    MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                // Any failure from the address lookup through the send is shown as the bare
                // exception message.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs after a successful send too, not only after a failure.
                if (email != null)
                    email.Dispose();
                if (smtp != null)
                    smtp.Dispose();
            }
        }

        /// <summary>
        /// Stores the report type in GeneralClass and then opens RptSale as a child of this form's
        /// MDI parent; that value is the only thing passed to it here.
        /// </summary>
        private void btnHsnWiseDetailseSaleBillPrint_Click(object sender, EventArgs e)
        {
            GeneralClass.RepSaleInvoiceType = "HSN Wise Details";

            RptSale RptSale = new RptSale();

            RptSale.MdiParent = this.MdiParent;

            RptSale.Show();
        }

        /// <summary>
        /// Once the print dialog is confirmed, the same document is printed twice, labelled
        /// ORIGINAL and then DUPLICATE. File selection and filtering repeat the logic of the email
        /// and three-copy handlers, so a change to one must be copied to the others.
        /// </summary>
        private void btnTwoCopySalePrint_Click(object sender, EventArgs e)
        {
            string sPrintType = "";

            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The single quotes are part of each value because the PrintType formula text has
                // to be a Crystal string literal.
                for (int i = 0; i < 2; i++)
                {

                    if (i == 0)
                        sPrintType = "'ORIGINAL'";
                    else if (i == 1)
                        sPrintType = "'DUPLICATE'";
                    // printDialog1 writes the user's choice into printDocument1's settings, and
                    // the printer name is read from there.
                    string printerName = printDocument1.PrinterSettings.PrinterName;

                    // Each copy loads a fresh ReportDocument so that only its own PrintType label
                    // is set on it.
                    ReportDocument pDocToOpen = new ReportDocument();

                    string sFileNameWHS = "";
                    if (GeneralClass.BillChallanMode == "Invoice")
                    {
                        if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale")
                        {
                            if (cbPrintStyle.SelectedIndex == 0)
                                sFileNameWHS = GeneralClass.SaleReportFileNameWHS;
                            else
                            {
                                sFileNameWHS = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                                sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                            }
                        }
                        else
                        {
                            if (cbPrintStyle.SelectedIndex == 0)
                                sFileNameWHS = GeneralClass.SaleReportFileNameRetail;
                            else
                            {
                                sFileNameWHS = GeneralClass.SaleReportFileNameRetail.Substring(0, GeneralClass.SaleReportFileNameRetail.Length - 4);
                                sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                            }
                        }
                    }
                    else
                    {
                        if (cbPrintStyle.SelectedIndex == 0)
                            sFileNameWHS = GeneralClass.SaleReportFileNameChallan;
                        else
                        {
                            sFileNameWHS = GeneralClass.SaleReportFileNameChallan.Substring(0, GeneralClass.SaleReportFileNameChallan.Length - 4);
                            sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                        }
                    }


                    pDocToOpen.Load(sFileNameWHS);

                    // Every report file chosen above is expected to define a formula field named
                    // PrintType.
                    pDocToOpen.DataDefinition.FormulaFields["PrintType"].Text = sPrintType;

                    crSubDB = pDocToOpen.Database;
                    crTables = crSubDB.Tables;

                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                    {
                        TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                        crTableLogOnInfo.ConnectionInfo = inf;
                        crTable.ApplyLogOnInfo(crTableLogOnInfo);
                    }

                    if (GeneralClass.BillChallanMode == "Invoice")
                    {
                        if (GeneralClass.CompTaxType == "PROD")
                            pDocToOpen.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                        else
                            pDocToOpen.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                    }
                    else
                        pDocToOpen.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                    pDocToOpen.PrintOptions.PrinterName = printerName;

                    // Prints one collated copy; start and end page 0 mean all pages.
                    pDocToOpen.PrintToPrinter(1, true, 0, 0);

                    pDocToOpen.Close();
                    pDocToOpen.Dispose();
                }
            }
        }

        /// <summary>
        /// Same flow as the two-copy handler, with a third pass labelled TRIPLICATE.
        /// </summary>
        private void btnThreeCopySalePrint_Click(object sender, EventArgs e)
        {
            string sPrintType = "";

            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                for (int i = 0; i < 3; i++)
                {

                    if (i == 0)
                        sPrintType = "'ORIGINAL'";
                    else if (i == 1)
                        sPrintType = "'DUPLICATE'";
                    else
                        sPrintType = "'TRIPLICATE'";

                    string printerName = printDocument1.PrinterSettings.PrinterName;

                    ReportDocument pDocToOpen = new ReportDocument();

                    string sFileNameWHS = "";
                    if (GeneralClass.BillChallanMode == "Invoice")
                    {
                        if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale")
                        {
                            if (cbPrintStyle.SelectedIndex == 0)
                                sFileNameWHS = GeneralClass.SaleReportFileNameWHS;
                            else
                            {
                                sFileNameWHS = GeneralClass.SaleReportFileNameWHS.Substring(0, GeneralClass.SaleReportFileNameWHS.Length - 4);
                                sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                            }
                        }
                        else
                        {
                            if (cbPrintStyle.SelectedIndex == 0)
                                sFileNameWHS = GeneralClass.SaleReportFileNameRetail;
                            else
                            {
                                sFileNameWHS = GeneralClass.SaleReportFileNameRetail.Substring(0, GeneralClass.SaleReportFileNameRetail.Length - 4);
                                sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                            }
                        }
                    }
                    else
                    {
                        if (cbPrintStyle.SelectedIndex == 0)
                            sFileNameWHS = GeneralClass.SaleReportFileNameChallan;
                        else
                        {
                            sFileNameWHS = GeneralClass.SaleReportFileNameChallan.Substring(0, GeneralClass.SaleReportFileNameChallan.Length - 4);
                            sFileNameWHS = sFileNameWHS + (cbPrintStyle.SelectedIndex + 1).ToString() + ".rpt";
                        }
                    }


                    pDocToOpen.Load(sFileNameWHS);

                    pDocToOpen.DataDefinition.FormulaFields["PrintType"].Text = sPrintType;

                    crSubDB = pDocToOpen.Database;
                    crTables = crSubDB.Tables;

                    foreach (CrystalDecisions.CrystalReports.Engine.Table crTable in crTables)
                    {
                        TableLogOnInfo crTableLogOnInfo = crTable.LogOnInfo;
                        crTableLogOnInfo.ConnectionInfo = inf;
                        crTable.ApplyLogOnInfo(crTableLogOnInfo);
                    }

                    if (GeneralClass.BillChallanMode == "Invoice")
                    {
                        if (GeneralClass.CompTaxType == "PROD")
                            pDocToOpen.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                        else
                            pDocToOpen.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                    }
                    else
                        pDocToOpen.RecordSelectionFormula = "{V_SaleChRep.SchChallanNo}='" + GeneralClass.repvar + "' ";

                    pDocToOpen.PrintOptions.PrinterName = printerName;

                    pDocToOpen.PrintToPrinter(1, true, 0, 0);

                    pDocToOpen.Close();
                    pDocToOpen.Dispose();
                }
            }
        }

        /// <summary>
        /// In invoice mode this opens RptSale for packing labels; in any other mode it opens
        /// RptSaleChallan. Each time the matching type is set in GeneralClass first.
        /// </summary>
        private void btnPackingLabelSalePrint_Click(object sender, EventArgs e)
        {
            if (GeneralClass.BillChallanMode == "Invoice")
            {
                GeneralClass.RepSaleInvoiceType = "Packing Label";
                RptSale RptSale = new RptSale();
                RptSale.MdiParent = (MdiParent);
                RptSale.Show();
            }
            else
            {
                GeneralClass.RepSaleInvoiceType = "Packing Label Challan";

                RptSaleChallan RptSale = new RptSaleChallan();

                RptSale.MdiParent = this.MdiParent;

                RptSale.Show();
            }
        }

        /// <summary>
        /// Enter in the style combo starts a preview at once. The combo and the preview button stay
        /// disabled until SinglePreviewSaleInv returns, so neither can start a second preview
        /// meanwhile.
        /// </summary>
        private void cbPrintStyle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                cbPrintStyle.Enabled = false;
                btnSinglePreviewSalePrint.Enabled = false;
                SinglePreviewSaleInv();
                btnSinglePreviewSalePrint.Enabled = true;
                cbPrintStyle.Enabled = true;
            }
        }

        /// <summary>
        /// Checks the total incentive against the grand total. The results are written to
        /// ClassForLocVar and the form is closed only when that check passes; otherwise the form
        /// stays open.
        /// </summary>
        private void btnProceedSaleInc_Click(object sender, EventArgs e)
        {
            // A blank total is treated as zero so that the conversion below has a number to work
            // on.
            if (txtTotalIncentive.Text.Trim() == "")
                txtTotalIncentive.Text = "0";

            if (Convert.ToDecimal(txtTotalIncentive.Text) > Convert.ToDecimal(txtGrandTotalInc.Text))
                MessageBox.Show("Incentive is more than Grand Total");
            else
            {
                // ClassForLocVar.SaleIncentiveTot and dtIncFromMsg are the values handed back to
                // whichever code opened this form.
                ClassForLocVar.SaleIncentiveTot = Convert.ToDecimal(txtTotalIncentive.Text);

                DataTable dtInc = new DataTable();

                // The columns mirror the grid's Dc* columns. The grid holds the percent and amount
                // as text from the text boxes, and the DataTable converts them to Decimal when
                // they are assigned.
                dtInc.Columns.Add("SrNo", typeof(Int32));
                dtInc.Columns.Add("Staff", typeof(String));
                dtInc.Columns.Add("IncentivePer", typeof(Decimal));
                dtInc.Columns.Add("IncentiveAmount", typeof(Decimal));
                dtInc.Columns.Add("LdgCode", typeof(String));

                for (int i = 0; i < dgvIncentive.Rows.Count; i++)
                {
                    DataRow dRow = dtInc.NewRow();
                    dRow["SrNo"] = dgvIncentive.Rows[i].Cells["DcSrNo"].Value;
                    dRow["Staff"] = dgvIncentive.Rows[i].Cells["DcStaff"].Value;
                    dRow["IncentivePer"] = dgvIncentive.Rows[i].Cells["DcIncentivePer"].Value;
                    dRow["IncentiveAmount"] = dgvIncentive.Rows[i].Cells["DcIncentiveAmount"].Value;
                    dRow["LdgCode"] = dgvIncentive.Rows[i].Cells["DcLdgCode"].Value;

                    dtInc.Rows.Add(dRow);
                }

                ClassForLocVar.dtIncFromMsg = dtInc;

                this.Close();
            }
        }

        /// <summary>
        /// Enter in the amount box turns the amount into a percent of SaleGrandTotal. For example,
        /// 250 of a total of 10000 gives 250 * 100 / 10000 = 2.5. A row is added only when a staff
        /// name is chosen and the amount is above zero.
        /// </summary>
        private void txtIncentiveAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (Convert.ToDecimal(txtIncentiveAmount.Text) != 0)
                    txtIncentivePer.Text = Math.Round((Convert.ToDecimal(txtIncentiveAmount.Text) * Convert.ToDecimal(100) / ClassForLocVar.SaleGrandTotal), 2).ToString();
                else
                    txtIncentivePer.Text = "0";

                if (cbStaff.Text.Trim() != "" && Convert.ToDecimal(txtIncentiveAmount.Text) > 0)
                {
                    dgvIncentive.Rows.Add();
                    // SrNo is the row count just after the add, so the first row is 1. Existing
                    // numbers are kept as they are when a row is deleted.
                    dgvIncentive.Rows[dgvIncentive.RowCount - 1].Cells["DcSrNo"].Value = dgvIncentive.RowCount;
                    dgvIncentive.Rows[dgvIncentive.RowCount - 1].Cells["DcStaff"].Value = cbStaff.Text;
                    dgvIncentive.Rows[dgvIncentive.RowCount - 1].Cells["DcIncentivePer"].Value = txtIncentivePer.Text;
                    dgvIncentive.Rows[dgvIncentive.RowCount - 1].Cells["DcIncentiveAmount"].Value = txtIncentiveAmount.Text;

                    // The ledger code is the first dtStaffForInc row whose Party equals the combo
                    // text exactly. First throws when no row matches, so the staff name has to be
                    // one of the listed parties.
                    dgvIncentive.Rows[dgvIncentive.RowCount - 1].Cells["DcLdgCode"].Value = (from d in dtStaffForInc.AsEnumerable().Where(r => r["Party"].ToString() == cbStaff.Text) select d["LdgCode"].ToString()).First();

                    MakeTotalIncentives();
                }
                else
                {
                    MessageBox.Show("Check Staff OR Amount !!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sums the text in each row's DcIncentiveAmount cell; an empty cell converts to 0.
        /// Math.Round uses banker's rounding here, so 125.5 + 74.505 = 200.005 shows as "200.00".
        /// </summary>
        private void MakeTotalIncentives()
        {
            Decimal totInc = 0;

            for (int i = 0; i < dgvIncentive.Rows.Count; i++)
            {
                totInc += Convert.ToDecimal(dgvIncentive.Rows[i].Cells["DcIncentiveAmount"].Value);
            }

            txtTotalIncentive.Text = Math.Round(totInc,2).ToString();
        }

        /// <summary>
        /// A cleared box goes back to "0" so that later conversions never see an empty string.
        /// Setting Text raises this event again, but the second pass sees "0" and stops.
        /// </summary>
        private void txtIncentivePer_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtIncentivePer.Text.Trim() == "")
                    txtIncentivePer.Text = "0";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same reset for the amount box, which the Enter handler and the grid rows read as a
        /// decimal.
        /// </summary>
        private void txtIncentiveAmount_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtIncentiveAmount.Text.Trim() == "")
                    txtIncentiveAmount.Text = "0";
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter moves from staff to percent; from there, Enter in the percent box moves on to the
        /// amount box.
        /// </summary>
        private void cbStaff_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtIncentivePer.Focus();
        }

        /// <summary>
        /// Turns the percent into an amount of SaleGrandTotal. For example, 2.5 percent of 10000 is
        /// 10000 * 2.5 / 100 = 250.00. Focus then moves to the amount box, whose Enter handler
        /// recomputes the percent from this amount and adds the row.
        /// </summary>
        private void txtIncentivePer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (Convert.ToDecimal(txtIncentivePer.Text) != 0)
                    txtIncentiveAmount.Text = Math.Round((ClassForLocVar.SaleGrandTotal * Convert.ToDecimal(txtIncentivePer.Text) / 100), 2).ToString();
                else
                    txtIncentiveAmount.Text = "0";

                txtIncentiveAmount.Focus();
            }
        }

        /// <summary>
        /// Delete removes the current row and recomputes the total so that txtTotalIncentive stays
        /// in step with the grid.
        /// </summary>
        private void dgvIncentive_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Delete && dgvIncentive.CurrentRow != null)
            {
                dgvIncentive.Rows.RemoveAt(dgvIncentive.CurrentRow.Index);
                MakeTotalIncentives();
            }
        }

        #region ICommon Members

        /// <summary>
        /// Of the ICommon members, only CLOSE does anything on this form.
        /// </summary>
        public void RefreshForm()
        {
        }

        public void SAVE()
        {
        }

        public void MODIFY()
        {
        }

        public void DELETE()
        {
        }

        public void CLOSE()
        {
            Close();
        }

        public void LIST()
        {
        }

        public void SHOW()
        {
        }

        public void PRINT()
        {
        }

        #endregion

        /// <summary>
        /// Single-key shortcuts on the sale printing tab: O, D and T each print one copy with the
        /// matching label through OrgDupTripForSaleInv. KeyData includes modifier keys, so Shift+O
        /// and similar combinations do not match.
        /// </summary>
        private void tbPgSalePrinting_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.O)
            {
                // The matching button is disabled while printing so it cannot start a second print
                // until OrgDupTripForSaleInv returns.
                btnOriginalSalePrint.Enabled = false;
                OrgDupTripForSaleInv("'ORIGINAL'");
                btnOriginalSalePrint.Enabled = true;
            }
            else if (e.KeyData == Keys.D)
            {
                btnDuplicateSalePrint.Enabled = false;
                OrgDupTripForSaleInv("'DUPLICATE'");
                btnDuplicateSalePrint.Enabled = true;
            }
            else if (e.KeyData == Keys.T)
            {
                btnTriplicateSalePrint.Enabled = false;
                OrgDupTripForSaleInv("'TRIPLICATE'");
                btnTriplicateSalePrint.Enabled = true;
            }

        }
    }

}
