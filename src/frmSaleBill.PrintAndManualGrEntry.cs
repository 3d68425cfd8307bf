/*
 * Prints, previews, exports and emails the current sale invoice, and runs the manual G.R. entry
 * panel that adds or edits rows in dgv1. Pressing Enter on the print-format combo puts the invoice
 * number in GeneralClass.repvar. It then either opens an RptTransport form, prints one to three
 * labelled copies through Crystal Reports, saves a PDF, or emails a PDF to the party's ledger
 * address. In the manual panel, Enter and Up move focus along a fixed field chain. Enter on
 * remarks validates the fields, adds or updates a dgv1 row, re-sums the invoice total and clears
 * the panel. Leaving a field or changing the billing basis recomputes the row total into
 * txtTotalM.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace DRATAVIO
{
    public partial class frmSaleBill : Form ,ICommon
    {
        /// <summary>
        /// Only Enter does anything here. The combo's SelectedIndex picks the output: 0 opens the
        /// transport report, 1 to 3 print that many copies, 4 and 7 open preview variants, 5 saves
        /// a PDF and 6 emails one. Every branch that runs Crystal Reports directly repeats the same
        /// steps: load, set database logon, set the record selection formula, then print or export.
        /// A change to how invoices are selected must be made in each branch.
        /// </summary>
        private void cbPrintFormat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                Database db;
                Tables tables;
                // Built once per key press and applied to every table of every report loaded
                // below. Each report then connects with the server, database and credentials held
                // in GeneralClass rather than those saved in the .rpt file.
                CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
                connectionInfo.ServerName = GeneralClass.ServerNameReport;
                connectionInfo.DatabaseName = GeneralClass.DataBaseName;
                connectionInfo.UserID = GeneralClass.DataBaseUser;
                connectionInfo.Password = GeneralClass.DataBasePassword;

                // With the list grid hidden, the form is on a single invoice and its number comes
                // from txtInvoice. Otherwise the first cell of the grid's current row is used,
                // trimmed. Every branch below reads the number from GeneralClass.repvar.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();


                switch (cbPrintFormat.SelectedIndex)
                {
                    case 0:
                        // The report form is created with no arguments, so the report name and
                        // invoice type are passed only through these GeneralClass statics. They
                        // must be set before Show.
                        GeneralClass.RepVoucName = "TptSale";
                        // Under VAT the type is always "TPT". Otherwise BillingMode picks the
                        // plain GST type when it equals "General", and the vehicle variant for any
                        // other value.
                        if (GeneralClass.TaxPattern == "VAT")
                            GeneralClass.RepSaleInvoiceType = "TPT";
                        else
                        {
                            if(BillingMode == "General")
                                GeneralClass.RepSaleInvoiceType = "TPTGST";
                            else
                                GeneralClass.RepSaleInvoiceType = "TPTGSTVeh";
                        }           
                        RptTransport reportForm1 = new RptTransport();
                        reportForm1.MdiParent = this.MdiParent;
                        reportForm1.Show();
                        break;
                    case 1:    // for single Print
                        {
                            // PrintType is a Crystal formula field, so its text must be a formula
                            // expression. The single quotes make the label a string literal, for
                            // example 'ORIGINAL'.
                            string htmlValue = "";
                            // The printer chosen in this dialog is copied into the report's
                            // PrintOptions below. If the dialog is cancelled, nothing is loaded or
                            // printed.
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                htmlValue = "'ORIGINAL'";
                                string strPrinterName = printDocument1.PrinterSettings.PrinterName;

                                ReportDocument rptdoc = new ReportDocument();
                                // The report file name comes from GeneralClass and is resolved
                                // under the application folder. When BillingMode is not "General",
                                // the second Load replaces it with SaleTptVeh.rpt.
                                string stpath = Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameWHS;
                                rptdoc.Load(stpath);
                                if (BillingMode != "General")
                                {
                                    stpath = Application.StartupPath + "\\SaleTptVeh.rpt";
                                    rptdoc.Load(stpath);
                                }
                                rptdoc.DataDefinition.FormulaFields["PrintType"].Text = htmlValue;
                                db = rptdoc.Database;
                                tables = db.Tables;
                                // ApplyLogOnInfo is needed on each table separately. A table left
                                // without it would still try the logon stored in the report.
                                foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = tbl.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    tbl.ApplyLogOnInfo(tableLogonInfo);
                                }
                                // The view used in the selection formula depends on three
                                // settings. Logistics companies without manual billing use the
                                // docket view, or its vehicle variant when BillingMode is not
                                // "General". Logistics companies with manual billing use the
                                // manual view. All other companies use V_TptSaleRep. For example,
                                // CompSubType "Logistics", TptManualBillingReqrd "True" and any
                                // BillingMode select V_TptSaleRepManual.
                                if (GeneralClass.CompSubType == "Logistics")
                                {
                                    if (GeneralClass.TptManualBillingReqrd == "False")
                                    {
                                        if (BillingMode == "General")
                                            rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        else
                                            rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                    }
                                    else
                                        rptdoc.RecordSelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                }
                                else
                                    rptdoc.RecordSelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";

                                rptdoc.PrintOptions.PrinterName = strPrinterName;
                                // The arguments mean one copy, collated, with start and end page
                                // 0, which Crystal treats as all pages.
                                rptdoc.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        break;
                    case 2:    // for double Print
                            {
                                string htmlValue = "";
                                printDialog1.Document = printDocument1;
                                if (printDialog1.ShowDialog() == DialogResult.OK)
                                {
                                    // Each pass loads a fresh ReportDocument, so the PrintType
                                    // label set in one pass cannot carry into the next. Pass 0
                                    // prints ORIGINAL and pass 1 prints DUPLICATE, both on the
                                    // printer chosen once before the loop.
                                    for (int i = 0; i < 2; i++)
                                    {
                                        if (i == 0)
                                            htmlValue = "'ORIGINAL'";
                                        else if (i == 1)
                                            htmlValue = "'DUPLICATE'";
                                        string strPrinterName = printDocument1.PrinterSettings.PrinterName;


                                        ReportDocument rptdoc = new ReportDocument();
                                        string stpath = Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameWHS;
                                        rptdoc.Load(stpath);
                                        if (BillingMode != "General")
                                        {
                                            stpath = Application.StartupPath + "\\SaleTptVeh.rpt";
                                            rptdoc.Load(stpath);
                                        }
                                        rptdoc.DataDefinition.FormulaFields["PrintType"].Text = htmlValue;
                                        db = rptdoc.Database;
                                        tables = db.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in tables)
                                        {
                                            TableLogOnInfo tableLogonInfo = tbl.LogOnInfo;
                                            tableLogonInfo.ConnectionInfo = connectionInfo;
                                            tbl.ApplyLogOnInfo(tableLogonInfo);
                                        }
                                        if (GeneralClass.CompSubType == "Logistics")
                                        {
                                            if (GeneralClass.TptManualBillingReqrd == "False")
                                            {
                                                if (BillingMode == "General")
                                                    rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                                else
                                                    rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                            }
                                            else
                                                rptdoc.RecordSelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        }
                                        else
                                            rptdoc.RecordSelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";

                                        rptdoc.PrintOptions.PrinterName = strPrinterName;
                                        rptdoc.PrintToPrinter(1, true, 0, 0);
                                    }
                                }
                            }
                            break;
                    case 3:    // for triplicate Print
                            {
                                string htmlValue = "";
                                printDialog1.Document = printDocument1;
                                if (printDialog1.ShowDialog() == DialogResult.OK)
                                {
                                    // Same as the two-copy branch with a third pass. Passes 0, 1
                                    // and 2 print ORIGINAL, DUPLICATE and TRIPLICATE.
                                    for (int i = 0; i < 3; i++)
                                    {
                                        if (i == 0)
                                            htmlValue = "'ORIGINAL'";
                                        else if (i == 1)
                                            htmlValue = "'DUPLICATE'";
                                        else
                                            htmlValue = "'TRIPLICATE'";

                                        string strPrinterName = printDocument1.PrinterSettings.PrinterName;


                                        ReportDocument rptdoc = new ReportDocument();
                                        string stpath = Application.StartupPath + "\\" + GeneralClass.SaleReportFileNameWHS;
                                        rptdoc.Load(stpath);
                                        if (BillingMode != "General")
                                        {
                                            stpath = Application.StartupPath + "\\SaleTptVeh.rpt";
                                            rptdoc.Load(stpath);
                                        }
                                        rptdoc.DataDefinition.FormulaFields["PrintType"].Text = htmlValue;
                                        db = rptdoc.Database;
                                        tables = db.Tables;
                                        foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in tables)
                                        {
                                            TableLogOnInfo tableLogonInfo = tbl.LogOnInfo;
                                            tableLogonInfo.ConnectionInfo = connectionInfo;
                                            tbl.ApplyLogOnInfo(tableLogonInfo);
                                        }
                                        if (GeneralClass.CompSubType == "Logistics")
                                        {
                                            if (GeneralClass.TptManualBillingReqrd == "False")
                                            {
                                                if (BillingMode == "General")
                                                    rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                                else
                                                    rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                            }
                                            else
                                                rptdoc.RecordSelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                        }
                                        else
                                            rptdoc.RecordSelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";

                                        rptdoc.PrintOptions.PrinterName = strPrinterName;
                                        rptdoc.PrintToPrinter(1, true, 0, 0);
                                    }
                                }
                            }
                            break;
                    // The preview name depends on the tax pattern and the billing settings. Under
                    // VAT it is "TPT(Single Preview)". Otherwise manual billing gives the Manual
                    // name regardless of BillingMode, and automatic billing picks the GST or
                    // vehicle name by BillingMode.
                    case 4:      //for print preview
                        GeneralClass.RepVoucName = "TptSale (Single Preview)";
                        if (GeneralClass.TaxPattern == "VAT")
                            GeneralClass.RepVoucName = "TPT(Single Preview)";
                        else
                            {
                                if (GeneralClass.TptManualBillingReqrd == "False")
                                {
                                    if(BillingMode == "General")
                                        GeneralClass.RepVoucName = "TPTGST(Single Preview)";
                                    else
                                    GeneralClass.RepVoucName = "TPTGSTVeh(Single Preview)";
                                }
                                else
                                    GeneralClass.RepVoucName = "TPTGST Manual(Single Preview)";
                            }
                        RptTransport reportForm2 = new RptTransport();
                        reportForm2.MdiParent = this.MdiParent;
                        reportForm2.Show();
                        // Cleared after the preview form opens. The PDF branch and the second
                        // preview branch clear it the same way.
                        EnterKeyPressedForPrint = false;
                        break;

                     case 5:      // pdf For Mail
                        // With the filter "PDF Files (*.pdf), | *.pdf", the dialog shows and
                        // matches .pdf files only. Cancelling skips the export but still clears
                        // EnterKeyPressedForPrint below.
                        SaveFileDialog file = new SaveFileDialog();
                        file.Filter = "PDF Files (*.pdf), | *.pdf";
                        if (file.ShowDialog() == DialogResult.OK)
                        {
                            ReportDocument rptdoc = new ReportDocument();
                            rptdoc.Load(GeneralClass.SaleReportFileNameWHS);
                            db = rptdoc.Database;
                            tables = db.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in tables)
                            {
                                TableLogOnInfo tableLogonInfo = tbl.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                tbl.ApplyLogOnInfo(tableLogonInfo);
                            }
                            if (GeneralClass.CompSubType == "Logistics")
                            {
                                if (GeneralClass.TptManualBillingReqrd == "False")
                                {
                                    if (BillingMode == "General")
                                        rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                    else
                                        rptdoc.RecordSelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                }
                                else
                                    rptdoc.RecordSelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                            }
                            else
                                rptdoc.RecordSelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";

                            // Export runs the report with the selection formula set above, so the
                            // PDF holds only the invoice in GeneralClass.repvar. The document is
                            // disposed once the file is written.
                            rptdoc.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, file.FileName);
                            rptdoc.Dispose();
                            MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        EnterKeyPressedForPrint = false;
                        break;

                    case 6:     //pdf mail To Party
                        // Unlike the save branch, no dialog is shown. The PDF is always written to
                        // SaleInvoice.pdf in the application folder, replacing any earlier file,
                        // and that same path is attached to the mail below.
                        ReportDocument rptdoc2 = new ReportDocument();
                        rptdoc2.Load(GeneralClass.SaleReportFileNameWHS);
                        db = rptdoc2.Database;
                        tables = db.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table tbl in tables)
                        {
                            TableLogOnInfo tableLogonInfo = tbl.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = connectionInfo;
                            tbl.ApplyLogOnInfo(tableLogonInfo);
                        }
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            if (GeneralClass.TptManualBillingReqrd == "False")
                            {
                                if (BillingMode == "General")
                                    rptdoc2.RecordSelectionFormula = "{V_TptSaleRepDocket.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                                else
                                    rptdoc2.RecordSelectionFormula = "{V_TptSaleRepDocketVeh.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                            }
                            else
                                rptdoc2.RecordSelectionFormula = "{V_TptSaleRepManual.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                        }
                        else
                            rptdoc2.RecordSelectionFormula = "{V_TptSaleRep.SalbInvoiceNo}='" + GeneralClass.repvar + "' ";
                        
                        // Refresh makes the report re-read its data with the new selection formula
                        // before export.
                        rptdoc2.Refresh();
                        rptdoc2.ExportToDisk(CrystalDecisions.Shared.ExportFormatType.PortableDocFormat, Application.StartupPath + "/SaleInvoice.pdf");
                        // Failures from the address lookup, port conversion, SMTP send or
                        // attachment are caught here and shown as a message box. Failures in the
                        // export above are outside this try and leave the handler.
                        try
                        {
                            System.Net.Mail.MailMessage msgVar = new System.Net.Mail.MailMessage();
                            msgVar.From = new System.Net.Mail.MailAddress(GeneralClass.EmailIdSender);

                            // The invoice number has its single quotes doubled before being placed
                            // inside the SQL string literal. For example, AB'12 becomes AB''12, so
                            // the quote stays part of the value. The lookup joins the ledger to
                            // the sale on ledger code and is limited to the current company.
                            string emailidOfParty = GeneralClass.FindCode("Select Email from mLedger Join tptSale on mLedger.LdgCode=tptSale.SalbLdgCode Where SalbInvoiceNo='" + GeneralClass.repvar.Replace("'", "''") + "' and tptSale.CompId='" + GeneralClass.CompID + "' ", "mLedger");

                            // Mail is sent only when the party address is non-blank and contains
                            // '@'. Otherwise a warning asks the user to check the ledger's email.
                            if (emailidOfParty.Trim() != "" && emailidOfParty.Contains("@") == true)
                            {
                                msgVar.To.Add(emailidOfParty);
                                msgVar.Subject = "Sale Invoice No. :" + GeneralClass.repvar;
                                msgVar.Body = "Dear Sir/Madam, \n\n Please find the attached Invoice \n\n " + GeneralClass.CompNameMain;
                                // The port setting is converted with Convert.ToInt32. A value that
                                // is not a whole number throws, and the catch below reports it.
                                System.Net.Mail.SmtpClient smtpVar = new System.Net.Mail.SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                                smtpVar.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                                // SSL is turned on for every send, so the configured host and port
                                // must accept an encrypted connection.
                                smtpVar.EnableSsl = true;
                                msgVar.Attachments.Add(new System.Net.Mail.Attachment(Application.StartupPath + "/SaleInvoice.pdf"));
                                smtpVar.Send(msgVar);
                                MessageBox.Show("Your Invoice has been sent to " + emailidOfParty, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                msgVar.Dispose();
                                smtpVar.Dispose();
                            }
                            else
                                MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception Ex)
                        {
                            MessageBox.Show(Ex.Message);
                        }
                        break;


                        // Same choice of names as the first preview branch, with a "2" suffix on
                        // each name. The opened report form tells the two previews apart only by
                        // that name.
                        case 7:      // for print preview 2 
                        GeneralClass.RepVoucName = "TptSale (Single Preview)2";
                        if (GeneralClass.TaxPattern == "VAT")
                            GeneralClass.RepVoucName = "TPT(Single Preview)2";
                        else
                        {
                            if (GeneralClass.TptManualBillingReqrd == "False")
                            {
                                if(BillingMode == "General")
                                GeneralClass.RepVoucName = "TPTGST(Single Preview)2";
                                else
                                    GeneralClass.RepVoucName = "TPTGSTVeh(Single Preview)2";
                          }
                            else
                                GeneralClass.RepVoucName = "TPTGST Manual(Single Preview)2";
                        }
                            
                        RptTransport reportForm = new RptTransport();
                        reportForm.MdiParent = this.MdiParent;
                        reportForm.Show();
                        EnterKeyPressedForPrint = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the print panel. The form is reset through RefreshForm only when StatusCheck is
        /// false and the list grid is hidden, so the on-screen invoice stays when the panel was
        /// opened from the list.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
            if (StatusCheck == false && dgvList.Visible == false)
                RefreshForm();
        }

        /// <summary>
        /// Toggles the manual G.R. panel. When shown, it is widened to 994 pixels and focus goes to
        /// the G.R. number so typing can start at once.
        /// </summary>
        private void btnAddForManualGR_Click(object sender, EventArgs e)
        {
            if (pnlGrManualEntry.Visible == true)
                pnlGrManualEntry.Visible = false;
            else
            {
                pnlGrManualEntry.Visible = true;
                pnlGrManualEntry.Width = 994;
                txtGrNoM.Focus();
            }
        }

        /// <summary>
        /// Enter moves through the fields in this order: G.R. No, G.R. date, vehicle, from, to,
        /// billing basis, cases, weight, rate, labour, extra, detention days, detention amount,
        /// G.R. charges, door delivery, invoice no, remarks. Up steps back one field in most
        /// handlers.
        /// </summary>
        private void txtGrNoM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                dtpGrDateM.Focus();

        }

        private void dtpGrDateM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtVehicleNoM.Focus();
        }

        private void txtVehicleNoM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtFromM.Focus();
            else if (e.KeyData == Keys.Up)
                this.dtpGrDateM.Focus();
        }

        private void txtFromM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtToM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtVehicleNoM.Focus();
        }

        /// <summary>
        /// The billing-basis combo comes between the stations and the quantity fields. Its own
        /// KeyDown sends Enter on to txtCaseM.
        /// </summary>
        private void txtToM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbBillingOnM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtFromM.Focus();
        }

        
        private void txtCaseM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtWeightM.Focus();
            else if (e.KeyData == Keys.Up)
                this.cbBillingOnM.Focus();
            
        }

        private void txtWeightM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRateM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtCaseM.Focus();
        }

        private void txtRateM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtLabourM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtWeightM.Focus();
        }

        private void txtLabourM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtExtraM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtRateM.Focus();
        }

        private void txtExtraM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDetentionDaysM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtLabourM.Focus();
        }

        private void txtDetentionDaysM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDetentionAmtM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtExtraM.Focus();
        }

        private void txtDetentionAmtM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtGrChargesM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtDetentionDaysM.Focus();
        }

        private void txtGrChargesM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDoorDelvM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtDetentionAmtM.Focus();
        }

        /// <summary>
        /// The Enter chain goes from door delivery to the invoice number. txtTotalM is skipped
        /// because it holds a value computed by MakeTotalofRowM.
        /// </summary>
        private void txtDoorDelvM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtInvoiceNoM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtGrChargesM.Focus();
        }

        /// <summary>
        /// Reached only by clicking or tabbing into the total box. Enter here goes on to remarks.
        /// </summary>
        private void txtTotalM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarksM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtDoorDelvM.Focus();
        }

        /// <summary>
        /// Enter on remarks commits the panel through LrRowAddModifyManual. Up goes back to door
        /// delivery.
        /// </summary>
        private void txtRemarksM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                this.LrRowAddModifyManual();
            else if (e.KeyData == Keys.Up)
                this.txtDoorDelvM.Focus();
        }       


        /// <summary>
        /// Checks G.R. number, from station and to station in that order and stops at the first
        /// blank one. It focuses that field and throws with the message. The caller catches the
        /// exception and shows it, so a failed check leaves every entry in place. The other fields
        /// are not checked.
        /// </summary>
        private void ValidationForManualRowAddModify()
        {
            if (txtGrNoM.Text.Trim() == "")
            {
                {
                    txtGrNoM.Focus();
                    throw new Exception("G.R. No. Can't Be Blank");
                }
            }
            else if (txtFromM.Text.Trim() == "")
            {
                {
                    txtFromM.Focus();
                    throw new Exception("From Station Can't Be Blank");
                }
            }
            else if (txtToM.Text.Trim() == "")
            {
                {
                    txtToM.Focus();
                    throw new Exception("To Station Can't Be Blank");
                }
            }            
        }

        /// <summary>
        /// Commits the panel: validate, then add a new row or update the row being edited, then
        /// re-total and clear the fields. Any exception from these steps, including a number that
        /// fails to convert in the totals loops, is shown in a message box. In that case the fields
        /// are not cleared.
        /// </summary>
        private void LrRowAddModifyManual()
        {
            try
            {
                ValidationForManualRowAddModify();
                
                // The duplicate check runs every time but only matters when adding. When EditingRow is
                // true the form is editing row rowno and the check result is not used.
                bool st = CheckBatchDuplicacy();
                if (EditingRow == false)
                {
                    if (st == true)
                    {
                        // rno is read by LrRowAddManual as the index of the row to fill. It is
                        // taken as Rows.Count - 1 before that method calls Rows.Add.
                        rno = dgv1.Rows.Count - 1;
                        LrRowAddManual();
                    }
                    else
                    {
                        MessageBox.Show("This LR/GR No is already added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    LrRowModifyManual();
                    
                }


                // MakeGrandTotal runs after both add and modify so the form total follows the
                // grid. The fields are then reset, and this also happens after a duplicate is
                // rejected, so the rejected entry is cleared. Numeric fields go back to zero text
                // so later conversions do not see blanks.
                MakeGrandTotal();
                txtLabourM.Text = "0.00";
                txtCaseM.Text = "0";
                txtWeightM.Text = "0";
                txtRateM.Text = "0";
                txtExtraM.Text = "0";
                txtDetentionDaysM.Text = "0";
                txtDetentionAmtM.Text = "0.00";
                txtDoorDelvM.Text = "0";
                txtGrNoM.Text = "";
                txtVehicleNoM.Text = "";
                txtFromM.Text = "";
                txtToM.Text = "";
                txtGrChargesM.Text = "0.00";
                txtTotalM.Text = "";
                txtRemarksM.Text = "";
                txtInvoiceNoM.Text = "";
                txtGrNoM.Focus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fills the row at rno from the panel fields. Cell 0 is the 1-based serial, so rno 4 shows
        /// "5". The G.R. date is written to cell 1 and again to cells 15 to 17, and cells 12 and 13
        /// are left blank. The invoice total is then re-summed over every row except the grid's
        /// last.
        /// </summary>
        private void LrRowAddManual()
        {
            double totalamt = 0;
            dgv1.Rows.Add();
            dgv1.Rows[rno].Cells[0].Value = (rno + 1).ToString();
            dgv1.Rows[rno].Cells[1].Value = Convert.ToDateTime(dtpGrDateM.Value).ToString("dd/MM/yyyy");
            dgv1.Rows[rno].Cells[2].Value = txtGrNoM.Text;
            dgv1.Rows[rno].Cells[3].Value = txtVehicleNoM.Text;
            dgv1.Rows[rno].Cells[4].Value = txtToM.Text;
            dgv1.Rows[rno].Cells[5].Value = txtCaseM.Text;
            dgv1.Rows[rno].Cells[6].Value = txtWeightM.Text;
            dgv1.Rows[rno].Cells[7].Value = txtRateM.Text;
            dgv1.Rows[rno].Cells[8].Value = txtLabourM.Text;
            dgv1.Rows[rno].Cells[9].Value = txtExtraM.Text;
            dgv1.Rows[rno].Cells[10].Value = txtDetentionAmtM.Text;
            dgv1.Rows[rno].Cells["DcFreightAmt"].Value = txtTotalM.Text;
            dgv1.Rows[rno].Cells[12].Value = "";
            dgv1.Rows[rno].Cells[13].Value = "";
            dgv1.Rows[rno].Cells[14].Value = cbBillingOnM.Text;
            dgv1.Rows[rno].Cells[15].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rno].Cells[16].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rno].Cells[17].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rno].Cells[18].Value = txtDetentionDaysM.Text;
            dgv1.Rows[rno].Cells[19].Value = txtRemarksM.Text;
            dgv1.Rows[rno].Cells[20].Value = txtGrChargesM.Text;
            dgv1.Rows[rno].Cells[21].Value = txtDoorDelvM.Text;
            dgv1.Rows[rno].Cells[22].Value = txtFromM.Text;
            dgv1.Rows[rno].Cells[23].Value = txtInvoiceNoM.Text;

            // Amount Calculation

            for (int r = 0; r < dgv1.Rows.Count - 1; r++)
            {
                // For Row Wise Calculation
                totalamt = totalamt + Convert.ToSingle(dgv1.Rows[r].Cells[11].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[9].Value);
                totalamt = totalamt + Convert.ToSingle(dgv1.Rows[r].Cells[10].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[20].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[21].Value);
            }
            txtTotalAmount.Text = totalamt.ToString();

            // rno then points at the next free index, ready for the next add.
            rno = rno + 1;
            // n is the number of whole rows that fit in the grid height, less one. For example, a
            // 200-pixel grid with 22-pixel rows gives 9 - 1 = 8. If rows still lie beyond the
            // first shown row plus n, the view scrolls down by two rows. Otherwise it returns to
            // the top.
            int n = (dgv1.Height / dgv1.Rows[0].Height) - 1;
            if (dgv1.FirstDisplayedScrollingRowIndex + n < dgv1.Rows.Count)
                dgv1.FirstDisplayedScrollingRowIndex = dgv1.FirstDisplayedScrollingRowIndex + 2;
            else
                dgv1.FirstDisplayedScrollingRowIndex = 0;
        }

        /// <summary>
        /// Writes the panel values back into the row at rowno. The serial in cell 0 is left as it
        /// was. The invoice total is then re-summed with the same cells and the same last-row
        /// exclusion as LrRowAddManual.
        /// </summary>
        private void LrRowModifyManual()
        {
            double totalamt = 0;
            dgv1.Rows[rowno].Cells[1].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rowno].Cells[2].Value = txtGrNoM.Text;
            dgv1.Rows[rowno].Cells[3].Value = txtVehicleNoM.Text;
            dgv1.Rows[rowno].Cells[4].Value = txtToM.Text;
            dgv1.Rows[rowno].Cells[5].Value = txtCaseM.Text;
            dgv1.Rows[rowno].Cells[6].Value = txtWeightM.Text;
            dgv1.Rows[rowno].Cells[7].Value = txtRateM.Text;
            dgv1.Rows[rowno].Cells[8].Value = txtLabourM.Text;
            dgv1.Rows[rowno].Cells[9].Value = txtExtraM.Text;
            dgv1.Rows[rowno].Cells[10].Value = txtDetentionAmtM.Text;
            dgv1.Rows[rowno].Cells["DcFreightAmt"].Value = txtTotalM.Text;
            dgv1.Rows[rowno].Cells[12].Value = "";
            dgv1.Rows[rowno].Cells[13].Value = "";
            dgv1.Rows[rowno].Cells[14].Value = cbBillingOnM.Text;
            dgv1.Rows[rowno].Cells[15].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rowno].Cells[16].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rowno].Cells[17].Value = dtpGrDateM.Value.ToString("dd/MM/yyyy");
            dgv1.Rows[rowno].Cells[18].Value = txtDetentionDaysM.Text;
            dgv1.Rows[rowno].Cells[19].Value = txtRemarksM.Text;
            dgv1.Rows[rowno].Cells[20].Value = txtGrChargesM.Text;
            dgv1.Rows[rowno].Cells[21].Value = txtDoorDelvM.Text;
            dgv1.Rows[rowno].Cells[22].Value = txtFromM.Text;
            dgv1.Rows[rowno].Cells[23].Value = txtInvoiceNoM.Text;



            // Amount Calculation

            for (int r = 0; r < dgv1.Rows.Count - 1; r++)
            {
                // For Row Wise Calculation
                totalamt = totalamt + Convert.ToSingle(dgv1.Rows[r].Cells[11].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[9].Value);
                totalamt = totalamt + Convert.ToSingle(dgv1.Rows[r].Cells[10].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[20].Value) + Convert.ToSingle(dgv1.Rows[r].Cells[21].Value);
            }
            txtTotalAmount.Text = totalamt.ToString();
            // Clearing EditingRow makes the next commit add a new row unless an edit is started again.
            EditingRow = false;

        }

        /// <summary>
        /// Computes the row total from the billing basis. Indexes 0 and 1 both multiply weight by
        /// rate, and any other index uses the rate alone as a lump sum. The result is rounded to
        /// two places. For example, weight 12.345 and rate 2 give 24.690, which rounds to 24.69.
        /// Convert.ToDecimal throws on text that is not a number.
        /// </summary>
        private void MakeTotalofRowM()
        {
            decimal total = new decimal(0);
            if (cbBillingOnM.SelectedIndex == 0) // For Qty Wise
                total = Convert.ToDecimal(txtWeightM.Text) * Convert.ToDecimal(txtRateM.Text);
            else if (cbBillingOnM.SelectedIndex == 1) // For Weight Wise
                total = Convert.ToDecimal(txtWeightM.Text) * Convert.ToDecimal(txtRateM.Text);
            else
                total = Convert.ToDecimal(txtRateM.Text);
            txtTotalM.Text = Math.Round(total, 2).ToString();
            
        }

        /// <summary>
        /// Shared Leave handler for the panel's numeric boxes. A blank box becomes "0" before the
        /// total is recomputed, so MakeTotalofRowM never converts an empty string from the box just
        /// left.
        /// </summary>
        private void txt_LeaveM(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            if (txt.Text.Trim() == "")
                txt.Text = "0";

            MakeTotalofRowM();
        }

        private void cbBillingOnM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtCaseM.Focus();
        }

        private void cbBillingOnM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 while the combo has no selection. Returning early avoids
            // computing a total with no billing basis chosen.
            if (cbBillingOnM.SelectedIndex < 0) return;
            MakeTotalofRowM();
        }

        /// <summary>
        /// Enter moves from the type combo to the other-charges combo.
        /// </summary>
        private void cbType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbOtherCharges.Focus();
        }
        /// <summary>
        /// Recomputes the grand total whenever a tax option is picked. The -1 index that comes with
        /// a cleared selection is skipped.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTax.SelectedIndex < 0) return;
            MakeGrandTotal();
        }

        private void cbTax_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter re-totals before moving on to the TDS combo, so the total reflects the tax
            // shown even if the selection did not change.
            if (e.KeyData == Keys.Return)
            {
                MakeGrandTotal();
                cbTds.Focus();
            }
        }

        /// <summary>
        /// Sits between door delivery and remarks in the Enter chain. Up returns to door delivery.
        /// </summary>
        private void txtInvoiceNoM_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarksM.Focus();
            else if (e.KeyData == Keys.Up)
                this.txtDoorDelvM.Focus();

        }

        private void txtRemarks_KeyUp(object sender, KeyEventArgs e)
        {
        }
    }
}
