/*
 * Handles the totals, keyboard flow, report output and order numbering of the purchase order form.
 * Bill-level tax feeds GrandCalc, which sums the amount text boxes into the grand total, while
 * AutoRound rebuilds the total without txtRound and then derives txtRound from it. KeyDown
 * handlers chain the entry fields so that Enter moves forward and Up moves back, skipping disabled
 * fields, and the product-line chain ends by calling ProductAdd. The print-format combo sends the
 * chosen order number to a Crystal Reports preview, print, PDF file or emailed PDF. The series
 * combo fills the next order number and serial from the series settings and the orders already
 * saved.
 */
using System;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.ServiceProcess;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Net;

namespace DRATAVIO
{
    public partial class frmPurOrder : Form,ICommon
    {
        /// <summary>
        /// Static, so this value is shared by every instance of the form rather than held per
        /// window.
        /// </summary>
        static int rno = 0;
        /// <summary>
        /// Static like the fields around it, so its value carries over between form instances.
        /// </summary>
        static bool PrdTxtChngCheck = false;
        static int rownotax = 0;
        static int rownoexc = 0;
        /// <summary>
        /// Computes the bill-level tax from the selected tax's rate and then refreshes the grand
        /// total; it does nothing unless the company tax type is BILL.
        /// </summary>
        private void TaxCalcBillWise()
        {
            try 
            {
                if (GeneralClass.CompTaxType == "BILL")
                {
                    // Looks up the rate of the row in dtTaxMasters whose TaxName matches the combo
                    // text; First throws when there is no match, and the empty catch below then
                    // leaves the tax fields as they were.
                    txtTaxPer.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => d["TaxPer"].ToString()).First();
                    // The taxable base is (total - bill discount) + excise + other; freight and
                    // misc are not taxed. Example: rate 5, total 1000, discount 100, excise 0,
                    // other 20 gives 5 * 920 / 100 = 46.
                    txtTax.Text = ((Convert.ToDecimal(txtTaxPer.Text) * ((Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text)) + Convert.ToDecimal(txtExcise.Text) + Convert.ToDecimal(txtOther.Text)) / 100)).ToString();
                    // Rounds to two decimals through float, so very large amounts can lose
                    // precision in the last digits.
                    txtTax.Text = Math.Round(Convert.ToSingle(txtTax.Text), 2).ToString();
                    // GrandCalc runs only after txtTax holds its final rounded value, so the grand
                    // total includes the new tax.
                    GrandCalc();
                }
            } 
            catch 
            { 
            }
        }
        /// <summary>
        /// Sums every amount box into txtGrand: total minus bill discount, plus freight, other,
        /// misc, round, tax and excise.
        /// </summary>
        private void GrandCalc()
        {
            try
            {
                // Set first so that, if any box fails to convert below, the grand total reads 0.00
                // and not a stale figure.
                txtGrand.Text = "0.00";
                // Every box must hold a number; a blank or non-numeric entry throws
                // FormatException and ends in the message below. Example: 1000 - 100 + 50 + 20 + 0
                // + 0.4 + 46 + 0 = 1016.4.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtRound.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float GTot = Convert.ToSingle(txtGrand.Text);
                GTot = (float)Math.Round(GTot, 2);
                txtGrand.Text = GTot.ToString();
            }
            catch (Exception ex)
            {
                // Only a generic message is shown; the exception details are not displayed.
                MessageBox.Show("Grand Total Calc Error");
            }
        }
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Bill-wise tax is recalculated on a tax change only for BILL tax type and when the
            // company type is not WRB.
            if (GeneralClass.CompTaxType == "BILL" && GeneralClass.CompType != "WRB")
            {
                TaxCalcBillWise();
            }
        }
        /// <summary>
        /// Rounds the grand total to a whole number and puts the difference in txtRound; it runs
        /// only when the SaleBillAutoRound setting is the string "True".
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                // txtRound is left out of this sum so that the rounding is recomputed from scratch
                // and never piles up on an earlier round-off value.
                txtGrand.Text = (Convert.ToDecimal(txtTotalAmount.Text) - Convert.ToDecimal(txtDiscountBill.Text) + Convert.ToDecimal(txtFreight.Text) + Convert.ToDecimal(txtOther.Text) + Convert.ToDecimal(txtMisc.Text) + Convert.ToDecimal(txtTax.Text) + Convert.ToDecimal(txtExcise.Text)).ToString();
                float GTot = Convert.ToSingle(txtGrand.Text);
                GTot = (float)Math.Round(GTot, 2);
                // Convert.ToInt32 rounds to the nearest integer, with an exact .5 going to the
                // even neighbour: 100.7 gives 101, 100.5 gives 100 and 101.5 gives 102.
                int tot = Convert.ToInt32(GTot);
                // f is the signed gap between the unrounded total and tot; the branches below flip
                // its sign so that it becomes the amount to add to reach tot.
                Single f = Convert.ToSingle(txtGrand.Text) - tot;
                // A negative gap means tot was rounded up, for example 100.7 - 101 = -0.3, which
                // becomes +0.3.
                if (f < 0) f = f * (-1);
                else
                {
                    // A positive gap means tot was rounded down, for example 100.3 - 100 = 0.3,
                    // which becomes -0.3.
                    if (Convert.ToSingle(txtGrand.Text) > tot)
                        f = tot - Convert.ToSingle(txtGrand.Text);
                }
                // Reached when an exact .5 was rounded down to an even tot, for example 100.5
                // gives f = -0.5; this case rounds up instead, so txtRound becomes 0.5 and the
                // grand total 101.
                if (f == (-0.50))
                {
                    txtRound.Text = (f * (-1)).ToString();
                    txtGrand.Text = (tot + 1).ToString();
                }
                else if (f < 0.50)
                {
                    // Covers negative adjustments and positive ones below 0.5: 100.3 gives round
                    // -0.3 and total 100, and 100.7 gives round 0.3 and total 101.
                    f = (float)Math.Round(f, 2);
                    txtRound.Text = f.ToString();
                    txtGrand.Text = tot.ToString();
                }
                else
                {
                    // Reached when f is exactly 0.5 after the sign flip, for example 101.5 with
                    // tot 102, so the round is 0.5 and the total 102.
                    f = (float)Math.Round(f, 2);
                    txtRound.Text = f.ToString();
                    txtGrand.Text = tot.ToString();
                }
            }
        }

        #region-TxtKey_down
        /// <summary>
        /// Enter moves on to the next enabled field of the line (free, discount, MRP, then rate),
        /// and Up goes back to the product field.
        /// </summary>
        private void txtQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtFree.Enabled)
                    txtFree.Focus();
                else if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtMRP.Enabled)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }
            else if (e.KeyData == Keys.Up)
                txtProduct.Focus();
        }
        /// <summary>
        /// The same forward order as the quantity field, starting after free; Up returns to
        /// quantity.
        /// </summary>
        private void txtFree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtMRP.Enabled)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }
            else if (e.KeyData == Keys.Up)
                txtQty.Focus();
        }
        /// <summary>
        /// Up goes back to free when it is enabled, otherwise to quantity.
        /// </summary>
        private void txtDisc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (txtMRP.Enabled)
                    txtMRP.Focus();
                else
                    txtRate.Focus();
            }
            else if (e.KeyData == Keys.Up)
            {
                if (txtFree.Enabled)
                    txtFree.Focus();
                else
                    txtQty.Focus();
            }
        }
        /// <summary>
        /// Up walks back through discount, free and quantity, stopping at the first one that is
        /// enabled.
        /// </summary>
        private void txtMRP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRate.Focus();
            else if (e.KeyData == Keys.Up)
            {

                if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtFree.Enabled)
                    txtFree.Focus();
                else
                    txtQty.Focus();
            }
        }
        /// <summary>
        /// Enter finishes the price fields: it hides the last-transaction grid and shows the
        /// product details tab. For PROD tax type focus goes to the product excise combo, otherwise
        /// to manufacturer.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                dgvLastTranDetails.Visible = false;
                tabConProdDetails.Visible = true;
                if(GeneralClass.CompTaxType == "PROD")
                    cbProductExcise.Focus();
                else
                    cbMfgBy.Focus();
            }
            else if (e.KeyData == Keys.Up)
            {
                // The Up order checks MRP, discount, free and quantity so that disabled columns
                // are skipped.
                if (txtMRP.Enabled)
                    txtMRP.Focus();
                else if (txtDisc.Enabled)
                    txtDisc.Focus();
                else if (txtFree.Enabled)
                    txtFree.Focus();
                else
                    txtQty.Focus();
            }
        }
        private void txtProdRemark1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProdRemark2.Focus();
            else if (e.KeyData == Keys.Up)
                cbMfgBy.Focus();
        }
        /// <summary>
        /// Enter on the last remark field closes the details tab, adds the line with ProductAdd and
        /// returns to the product field, ready for the next line.
        /// </summary>
        private void txtProdRemark2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                tabConProdDetails.Visible = false;
                ProductAdd();
                txtProduct.Focus();
            }
            else if (e.KeyData == Keys.Up)
                txtProdRemark1.Focus();
        }
        #endregion

        #region-DataGrid Events
        /// <summary>
        /// Enter in the line grid loads a row back into the entry fields for editing.
        /// </summary>
        private void dgv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Takes the row one above the current one; on the first row this index is -1 and
                // the Rows lookup below throws.
                int i = dgv1.CurrentRow.Index - 1;
                // Cells 1 to 8 hold company, product, unit, quantity, free, discount, MRP and rate
                // in that order; a null cell value would throw on ToString.
                cbCompany.Text = dgv1.Rows[i].Cells[1].Value.ToString();
                txtProduct.Text = dgv1.Rows[i].Cells[2].Value.ToString();
                txtUnit.Text = dgv1.Rows[i].Cells[3].Value.ToString();
                txtQty.Text = dgv1.Rows[i].Cells[4].Value.ToString();
                txtFree.Text = dgv1.Rows[i].Cells[5].Value.ToString();
                txtDisc.Text = dgv1.Rows[i].Cells[6].Value.ToString();
                txtMRP.Text = dgv1.Rows[i].Cells[7].Value.ToString();
                txtRate.Text = dgv1.Rows[i].Cells[8].Value.ToString();
                // flag is set and the same row index is stored in rowno before focus goes back to
                // the product field.
                flag = true;
                rowno = dgv1.CurrentRow.Index - 1;
                txtProduct.Focus();
            }
        }
        #endregion

        #region-Product Details Tab
        /// <summary>
        /// This field returns to rate with the Left key, not Up like the other fields.
        /// </summary>
        private void cbMfgBy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtProdRemark1.Focus();
            else if (e.KeyData == Keys.Left)
                txtRate.Focus();
        }
        #endregion

        #region-Terms
        private void txtTerms2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtWayBill.Focus();
        }
        /// <summary>
        /// The terms fields form one Enter chain: freight, delivery, validity, pay days, excise
        /// terms, then remarks.
        /// </summary>
        private void txtFreightTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtDeleveryTerms.Focus();
        }
        private void txtDeleveryTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtValidityTerms.Focus();
        }
        private void txtPayDays_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtExciseTerms.Focus();
        }
        private void txtExciseTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtRemarks.Focus();
        }
        private void txtValidityTerms_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtPayDays.Focus();
        }
        /// <summary>
        /// A blank validity field becomes "0", so it never stays empty once focus leaves it.
        /// </summary>
        private void txtValidityTerms_Leave(object sender, EventArgs e)
        {
            if (txtValidityTerms.Text.Trim() == "")
                txtValidityTerms.Text = "0";
        }
        /// <summary>
        /// A blank pay-days field is likewise set to "0" when focus leaves it.
        /// </summary>
        private void txtPayDays_Leave(object sender, EventArgs e)
        {
            if (txtPayDays.Text.Trim() == "")
                txtPayDays.Text = "0";
        }
        /// <summary>
        /// In the product details tab Enter goes from tax to excise and then to manufacturer.
        /// </summary>
        private void cbProductTax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbProductExcise.Focus();
        }

        private void cbProductExcise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                cbMfgBy.Focus();
        }
        #endregion 

        private void dgv1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvProductDetails.Visible = false;
        }

        /// <summary>
        /// Escape from the product details tab returns to the rate field without adding the line.
        /// </summary>
        private void tabConProdDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtRate.Focus();
        }

        #region-Print Format
        /// <summary>
        /// Enter on the print-format combo produces the chosen output for one purchase order.
        /// </summary>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            CrystalDecisions.CrystalReports.Engine.Database database;
            CrystalDecisions.CrystalReports.Engine.Tables tables;
            // The connection details come from GeneralClass and are built on every key press,
            // although only Enter uses them.
            CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
            connectionInfo.ServerName = GeneralClass.ServerNameReport;
            connectionInfo.DatabaseName = GeneralClass.DataBaseName;
            connectionInfo.UserID = GeneralClass.DataBaseUser;
            connectionInfo.Password = GeneralClass.DataBasePassword;
            if (e.KeyChar == (char)Keys.Enter)
            {
                // With the order list hidden the form's own order number is used; otherwise the
                // first cell of the selected list row is used.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtOrderNo.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                switch (cbPrintFormat.Text)
                {
                    case "Preview":
                        {
                            // Preview passes its order through GeneralClass.repvar and
                            // RepVoucName, and opens the report form as an MDI child of this
                            // form's parent.
                            GeneralClass.RepVoucName = "PurOrder";
                            Form frm = new RptPurOrder();
                            frm.MdiParent = this.MdiParent;
                            frm.Show();
                        }
                        break;

                    case "Print":
                        {
                            string lPrintType = "";
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                // The inner single quotes make this a string literal in the
                                // Crystal formula.
                                lPrintType = "'ORIGINAL'";
                                string ldPrinterName = this.printDocument1.PrinterSettings.PrinterName;
                                CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                string a = Application.StartupPath + "\\PurchaseOrder.rpt";
                                repdoc.Load(a);
                                repdoc.DataDefinition.FormulaFields["PrintType"].Text = lPrintType;
                                database = repdoc.Database;
                                tables = database.Tables;
                                // Each table of the report gets the application's server, database
                                // and login, so the report reads the current database.
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                // Restricts the report to the one order; single quotes in the
                                // number are doubled so that the formula string stays closed.
                                repdoc.RecordSelectionFormula = "{V_PoRep.PoOrderNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                                repdoc.PrintOptions.PrinterName = ldPrinterName;
                                // One copy, collated; start and end page 0 print every page.
                                repdoc.PrintToPrinter(1, true, 0, 0);

                            }
                        }
                        break;

                    case "Create Pdf":
                        {
                            // The PDF path leaves the PrintType formula as stored in the report
                            // file, unlike the two print paths.
                            SaveFileDialog sd1 = new SaveFileDialog();
                            // The filter limits the dialog to .pdf files; nothing happens if the
                            // user cancels.
                            sd1.Filter = "PDF Files (*.pdf), | *.pdf";
                            if (sd1.ShowDialog() == DialogResult.OK)
                            {
                                CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                string a = Application.StartupPath + "\\PurchaseOrder.rpt";
                                repdoc.Load(a);
                                database = repdoc.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                repdoc.RecordSelectionFormula = "{V_PoRep.PoOrderNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                                repdoc.ExportToDisk(ExportFormatType.PortableDocFormat, sd1.FileName);
                                MessageBox.Show("Pdf Created Successfully !!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        break;

                    // Same steps as Print, but with the second report layout file.
                    case "Print (Style2)":
                        {
                            string lPrintType = "";
                            printDialog1.Document = printDocument1;
                            if (printDialog1.ShowDialog() == DialogResult.OK)
                            {
                                lPrintType = "'ORIGINAL'";
                                string ldPrinterName = this.printDocument1.PrinterSettings.PrinterName;
                                CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                                string a = Application.StartupPath + "\\PurchaseOrder2.rpt";
                                repdoc.Load(a);
                                repdoc.DataDefinition.FormulaFields["PrintType"].Text = lPrintType;
                                database = repdoc.Database;
                                tables = database.Tables;
                                foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                                {
                                    TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                    tableLogonInfo.ConnectionInfo = connectionInfo;
                                    table.ApplyLogOnInfo(tableLogonInfo);
                                }
                                repdoc.RecordSelectionFormula = "{V_PoRep.PoOrderNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                                repdoc.PrintOptions.PrinterName = ldPrinterName;
                                repdoc.PrintToPrinter(1, true, 0, 0);

                            }
                        }
                        break;

                    // Exports the order to a PDF and emails it to the supplier's ledger address.
                    case "Email To Party":
                        {
                            CrystalDecisions.CrystalReports.Engine.ReportDocument repdoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            string a = Application.StartupPath + "\\PurchaseOrder.rpt";
                            repdoc.Load(a);
                            database = repdoc.Database;
                            tables = database.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table table in tables)
                            {
                                TableLogOnInfo tableLogonInfo = table.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                table.ApplyLogOnInfo(tableLogonInfo);
                            }
                            repdoc.RecordSelectionFormula = "{V_PoRep.PoOrderNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                            // The file is written to a fixed name in the startup folder, so each
                            // email replaces the last export. This export runs before the try, so
                            // its failures are not caught by the handler below.
                            repdoc.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/PO.pdf");
                            try
                            {
                                MailMessage mail = new MailMessage();
                                mail.From = new MailAddress(GeneralClass.EmailIdSender);
                                // Finds the email stored on the ledger that the order belongs to,
                                // within the current company.
                                string ldEMailID = GeneralClass.FindCode("Select Email from mLedger Join tPurOrder on mLedger.LdgCode=tPurOrder.PoLdgCode Where PoOrderNo='" + GeneralClass.repvar.Replace("'", "''") + "' and tPurOrder.CompId='" + GeneralClass.CompID + "' ", "mLedger");
                                // Sends only when the address is non-blank and contains "@";
                                // otherwise a warning asks the user to check the ledger.
                                if (ldEMailID.Trim() != "" && ldEMailID.Contains("@"))
                                {
                                    mail.To.Add(ldEMailID);
                                    mail.Subject = "Purchase Order No. :" + GeneralClass.repvar;
                                    mail.Body = "Dear Sir/Madam, \n\n Please find the attached purchase order \n\n " + GeneralClass.CompNameMain;

                                    // The host, port, sender and password all come from
                                    // GeneralClass settings; the port text must convert to an
                                    // integer.
                                    SmtpClient smtp = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                                    smtp.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                                    smtp.EnableSsl = true;

                                    mail.Attachments.Add(new Attachment(Application.StartupPath + "/PO.pdf"));
                                    smtp.Send(mail);
                                    MessageBox.Show("Order has been sent to " + ldEMailID, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    // The message and client are disposed only after a successful
                                    // send.
                                    mail.Dispose();
                                    smtp.Dispose();
                                }
                                else
                                    MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            catch (Exception ex)
                            {
                                // Any SMTP or address error is shown as the exception's own
                                // message.
                                MessageBox.Show(ex.Message);
                            }
                        }
                        break;

                }
            }
        }

        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        #endregion

        /// <summary>
        /// A selected index of -1 means no item is selected, so no refill is done.
        /// </summary>
        private void cbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSeries.SelectedIndex >= 0)
                fillBillNoSubSeries();
        }
        /// <summary>
        /// Fills the next order number and serial for the chosen series in the current company and
        /// financial year.
        /// </summary>
        private void fillBillNoSubSeries()
        {
            try
            {
                string seriesName = cbSeries.Text.Replace("'", "''");
                // Reads the series format: prefix, suffix and digit count are used below.
                SQL = " Select sPrefix, sSuffix, sDigit, sStarting, sPreview from mSeriesSub where sName='" + seriesName + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                System.Data.DataTable dtBSerNo = SelectionQuery(SQL);
                // The next serial is one more than the highest saved serial, for example 41 gives
                // 42; with no orders yet MAX returns NULL.
                SQL = " Select max(PoSno)+1 as maxid from tPurOrder Where PoSeries='" + seriesName + "' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                System.Data.DataTable dt = SelectionQuery(SQL);
                if (dt.Rows[0][0] is DBNull)
                {
                    // For a series without orders, the serial falls back to the series' starting
                    // number; a blank or missing value makes the conversion throw into the catch.
                    String bStart = GeneralClass.FindCode("Select sStarting from mSeriesSub where sName='" + seriesName + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeriesSub");
                    dt.Rows[0][0] = Convert.ToInt32(bStart);
                }
                if (dt.Rows[0][0] is DBNull)
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtOrderNo.Text = dt.Rows[0][4].ToString();
                        txtSno.Text = dt.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries builds the display number from prefix, suffix, digit count and
                    // serial; if the series has no settings row, Rows[0] throws into the catch.
                    txtOrderNo.Text = GeneralClass.makeSeries(dtBSerNo.Rows[0][0].ToString().Trim(), dtBSerNo.Rows[0][1].ToString().Trim(), dtBSerNo.Rows[0][2].ToString().Trim(),Convert.ToInt32(dt.Rows[0][0]));
                    txtSno.Text = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                // Every failure in this method, including a missing series setup, shows this same
                // message.
                MessageBox.Show("Series Not Created for Multi Series \n\n Make from Admin >> Setting >> Series", "ERROR IN SERIES", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enter refills the number even when the text was typed rather than picked, then moves on
        /// to the order date.
        /// </summary>
        private void cbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cbSeries.Text.Trim() != "")
                {
                    fillBillNoSubSeries();
                    dtpOrderDate.Focus();
                }
            }
        }

    }
}
