/*
 * Handles several sale order form events and turns the chosen sale order into a Crystal Reports
 * document for preview, printing, PDF export or email. Pressing Enter in the print format box
 * picks the order number from the entry box or the selected list row and stores it in the shared
 * GeneralClass.repvar. Preview passes that shared state to another form. The Print, Create Pdf,
 * Print (Style2) and Email To Party branches each load a .rpt file from the startup folder. They
 * point every report table at the configured database, then filter to that order with a formula
 * built by FormulaString.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmSaleOrder : Form, ICommon
    {
        #region Form

        /// <summary>
        /// key Down event of Grand Total
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void txtGrand_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the grand total box commits the order: StatusCheck false means a new record
            // and calls SAVE, true means an existing one and calls MODIFY.
            if (e.KeyData == Keys.Return)
            {
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }

        }

        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            // Closing only hides the panel, so its print format choice stays for the next time it
            // is shown.
            panelPrint.Visible = false;
        }

        private void dgvProductDetails_Leave(object sender, EventArgs e)
        {
            // The product lookup grid behaves like a popup and hides as soon as focus leaves it.
            dgvProductDetails.Visible = false;
        }

        #endregion Form

        #region Print Part

        /// <summary>
        /// Sale Order Print Formats
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            #region Connection String

            // The connection details are built on every key press, before the Enter check; the
            // branches that load a report themselves apply them to each report table.
            ConnectionInfo connectionInfo = new ConnectionInfo();
            connectionInfo.ServerName = GeneralClass.ServerNameReport;
            connectionInfo.DatabaseName = GeneralClass.DataBaseName;
            connectionInfo.UserID = GeneralClass.DataBaseUser;
            connectionInfo.Password = GeneralClass.DataBasePassword;

            #endregion Connection String

            // Only Enter acts; any other key just ends the handler.
            if (e.KeyChar == (char)Keys.Enter)
            {

                // When the list grid is hidden, the order number comes from the entry box;
                // otherwise it comes from the first cell of the grid's current row. It is kept in
                // GeneralClass.repvar so other forms can read it.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtSONo.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

                // The match is on the exact combo text, so text that matches no case does nothing.
                switch (cbPrintFormat.Text)
                {
                    case "Preview":
                        // Preview loads no report here; it sets the shared voucher name and opens
                        // RptPurOrder as a child of the same MDI parent, which works from
                        // RepVoucName and repvar.
                        GeneralClass.RepVoucName = "SaleOrder";
                        RptPurOrder DsplyRpt = new RptPurOrder();
                        DsplyRpt.MdiParent = this.MdiParent;
                        DsplyRpt.Show();
                        break;

                    case "Print":
                        #region Original Paper Print
                        {
                            string _printType = "";
                            // The dialog is bound to printDocument1 so the printer the user picks
                            // can be read back from its PrinterSettings.
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                // The single quotes are part of the value because the formula
                                // field text is a Crystal string literal.
                                _printType = "'ORIGINAL'";
                                string _printerName = printDocument1.PrinterSettings.PrinterName;

                                ReportDocument reportDocument1 = new ReportDocument();
                                string reportPath = Application.StartupPath + @"\SaleOrder.rpt";
                                reportDocument1.Load(reportPath);
                                reportDocument1.DataDefinition.FormulaFields["PrintType"].Text = _printType;

                                CrystalDecisions.CrystalReports.Engine.Database db = reportDocument1.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables tables = db.Tables;
                                // Each table gets the same log-on details so the report reads from
                                // the configured server and database rather than those saved in
                                // the .rpt file.
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                // The selection compares the order number field to a quoted
                                // literal; for example, repvar O'12 gives
                                // {V_SaleOrderRep.SoOrderNo}='O''12'.
                                reportDocument1.RecordSelectionFormula = "{V_SaleOrderRep.SoOrderNo}=" + FormulaString(GeneralClass.repvar);
                                reportDocument1.PrintOptions.PrinterName = _printerName;
                                // One copy, collated; start and end page 0 print every page.
                                reportDocument1.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        #endregion Original Paper Print
                        break;

                    case "Create Pdf":
                        #region PDF
                        {

                            SaveFileDialog sfd = new SaveFileDialog();
                            // The filter limits the save dialog to .pdf files.
                            sfd.Filter = "PDF Files (*.pdf), | *.pdf";
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {

                                ReportDocument cryRpt1 = new ReportDocument();
                                string reportPath = Application.StartupPath + @"\SaleOrder.rpt";
                                cryRpt1.Load(reportPath);
                                CrystalDecisions.CrystalReports.Engine.Database db = cryRpt1.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables tables = db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                cryRpt1.RecordSelectionFormula = "{V_SaleOrderRep.SoOrderNo}=" + FormulaString(GeneralClass.repvar);
                                // The PrintType formula is not set on this path, so the report
                                // keeps the value saved in the .rpt file.
                                cryRpt1.ExportToDisk(ExportFormatType.PortableDocFormat, sfd.FileName);

                            }
                        }
                        #endregion PDF
                        break;

                    // Same steps as Print, but with the SaleOrder2.rpt layout.
                    case "Print (Style2)":

                        #region Comp Print 
                        {
                            string _printType = "";
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                _printType = "'ORIGINAL'";
                                string _printerName = printDocument1.PrinterSettings.PrinterName;

                                ReportDocument reportDocument1 = new ReportDocument();
                                string reportPath = Application.StartupPath + @"\SaleOrder2.rpt";
                                reportDocument1.Load(reportPath);
                                reportDocument1.DataDefinition.FormulaFields["PrintType"].Text = _printType;

                                CrystalDecisions.CrystalReports.Engine.Database db = reportDocument1.Database;
                                CrystalDecisions.CrystalReports.Engine.Tables tables = db.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                reportDocument1.RecordSelectionFormula = "{V_SaleOrderRep.SoOrderNo}=" + FormulaString(GeneralClass.repvar);
                                reportDocument1.PrintOptions.PrinterName = _printerName;
                                reportDocument1.PrintToPrinter(1, true, 0, 0);
                            }
                        }
                        #endregion Comp Paper Print
                        break;

                    case "Email To Party":
                        {
                            // The email branch exports to a fixed SO.pdf in the startup folder,
                            // replaced on each send, and then attaches that file.
                            ReportDocument cryRpt1 = new ReportDocument();
                            string reportPath = Application.StartupPath + @"\SaleOrder.rpt";
                            cryRpt1.Load(reportPath);
                            CrystalDecisions.CrystalReports.Engine.Database db = cryRpt1.Database;
                            CrystalDecisions.CrystalReports.Engine.Tables tables = db.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                            {
                                CrystalDecisions.Shared.TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                table.ApplyLogOnInfo(tableLogonInfo);

                            }
                            cryRpt1.RecordSelectionFormula = "{V_SaleOrderRep.SoOrderNo}=" + FormulaString(GeneralClass.repvar);
                            // The export runs before the try block, so a failure here is not
                            // caught by the message box below.
                            cryRpt1.ExportToDisk(ExportFormatType.PortableDocFormat, System.Windows.Forms.Application.StartupPath + "/SO.pdf");

                            try
                            {
                                System.Net.Mail.MailMessage MyMailMessage = new System.Net.Mail.MailMessage();
                                MyMailMessage.From = new System.Net.Mail.MailAddress(GeneralClass.EmailIdSender);

                                // Embedded single quotes are doubled so the order number stays
                                // inside the SQL string literal.
                                string _orderNo = (GeneralClass.repvar ?? "").Replace("'", "''");
                                // The recipient address is looked up with GeneralClass.FindCode
                                // from the order number and the current company id.
                                string _Email = GeneralClass.FindCode("Select Email from mLedger Join tPurOrder on mLedger.LdgCode=tPurOrder.PoLdgCode Where PoOrderNo='" + _orderNo + "' and tPurOrder.CompId='"+ GeneralClass.CompID + "' ", "mLedger");
                                // A blank address, or one without an @, sends nothing and shows a
                                // warning instead.
                                if (_Email.Trim() != "" && _Email.Contains("@"))
                                {
                                    MyMailMessage.To.Add(_Email);
                                    MyMailMessage.Subject = "Purchase Order No. :" + GeneralClass.repvar;
                                    MyMailMessage.Body = "Dear Sir/Madam, \n\n Please find the attached purchase order \n\n " + GeneralClass.CompNameMain;

                                    // The port setting goes through Convert.ToInt32, so
                                    // non-numeric text throws and the outer catch shows the error.
                                    System.Net.Mail.SmtpClient SMTPServer = new System.Net.Mail.SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                                    SMTPServer.Credentials = new System.Net.NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                                    SMTPServer.EnableSsl = true;

                                    MyMailMessage.Attachments.Add(new System.Net.Mail.Attachment(System.Windows.Forms.Application.StartupPath + "/SO.pdf"));

                                    // The finally block disposes the message, which releases the
                                    // attachment's file, and the client whether or not Send
                                    // succeeds; a Send failure still reaches the outer catch.
                                    try
                                    {
                                        SMTPServer.Send(MyMailMessage);
                                        MessageBox.Show("Order has been sent to " + _Email, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    finally
                                    {
                                        MyMailMessage.Dispose();
                                        SMTPServer.Dispose();
                                    }
                                }
                                else
                                    MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            catch (Exception ex)
                            {
                                // Any failure while building or sending the mail shows only its
                                // message text.
                                MessageBox.Show(ex.Message);
                            }
                        }
                        break;

                }
            }
        }


        /// <summary>
        /// Wraps the value in single quotes and doubles any quotes inside it, so null or empty
        /// becomes '' and O'12 becomes 'O''12'.
        /// </summary>
        private static string FormulaString(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        #endregion Print Part

        private void dgvProductDetails_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
            {
                // Cell 1 holds the product name and cell 6 its code; both go into form fields, and
                // the name is also shown in the product box.
                PrdName = dgvProductDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                CodePrd = dgvProductDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                txtProduct.Text = PrdName;
                dgvProductDetails.Visible = false;
            }
        }

        /// <summary>
        /// Disposes the designer's component container before the base form cleanup, and only when
        /// called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
