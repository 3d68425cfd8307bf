/*
 * Runs the keyboard flow, input checks and output actions of a sale invoice entry form. Enter-key
 * handlers move focus from field to field, KeyPress filters limit amount boxes to digits with at
 * most two decimals, and Leave handlers turn blanks into zero or check month/year text. Tax and
 * excise percents are looked up by name in the form's dtTaxMasters and dtExcMasters tables.
 * Pressing Enter on an item grid row copies that row back into the entry fields and stores its
 * index in form fields for editing. The print-format combo takes the invoice number into
 * GeneralClass.repvar and then previews, prints, exports or emails that invoice through Crystal
 * Reports, with the connection taken from GeneralClass settings.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.ServiceProcess;
using System.Net;
using System.Linq;

namespace DRATAVIO
{
    public partial class frmSalePerforma : Form, ICommon
    {
        private void cbTax_Enter(object sender, EventArgs e)
        {
            // Opening the list when the combo gets focus lets a tax be picked with the arrow keys
            // straight away.
            cbTax.DroppedDown = true;
        }

        private void cbProductTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text must equal some TaxName in dtTaxMasters, because First throws when no
            // row matches; the TaxPer of the first matching row fills the percent box.
            txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
            // A tax name that contains "M.R.P." or "MRP" is charged on M.R.P. with tax included;
            // any other name is charged on trade price with tax added on top.
            if (cbProductTax.Text.Contains("M.R.P.") || cbProductTax.Text.Contains("MRP"))
            {
                cbTaxOn.Text = "M.R.P.";
                cbTaxMrpType.Text = "Inclusive";
            }
            else
            {
                cbTaxOn.Text = "Trade";
                cbTaxMrpType.Text = "Exclusive";
            }
            // For GEN companies the base is forced back to Trade, but cbTaxMrpType keeps the value
            // set above, so an MRP-named tax ends up as Trade with Inclusive.
            if (GeneralClass.CompType == "GEN")
            {
                cbTaxOn.Text = "Trade";
            }
        }

        private void txtTax_Leave(object sender, EventArgs e)
        {
            // A blank box becomes "0", so later numeric conversions of this field get a number
            // instead of an empty string.
            if (txtTax.Text == "") txtTax.Text = "0";
        }

        private void txtExcise_Leave(object sender, EventArgs e)
        {
            // Same blank-to-zero rule as the tax amount box.
            if (txtExcise.Text == "") txtExcise.Text = "0";
        }

        private void txtTaxPer_Leave(object sender, EventArgs e)
        {
            // Same blank-to-zero rule, for the tax percent.
            if (txtTaxPer.Text == "") txtTaxPer.Text = "0";
        }

        private void txtExcisePer_Leave(object sender, EventArgs e)
        {
            // Same blank-to-zero rule, for the excise percent.
            if (txtExcisePer.Text == "") txtExcisePer.Text = "0";
        }

        private void cbInvoiceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the first invoice type also forces the first pay type.
            if (cbInvoiceType.SelectedIndex == 0) cbPayType.SelectedIndex = 0;
            // Because of the line above, this test holds whenever the invoice type index is 0, so
            // every other invoice type takes the else branch whatever the pay type is. The cash
            // branch hides all party and ledger controls and fixes the party to "Cash".
            if (cbInvoiceType.SelectedIndex == 0 && cbPayType.SelectedIndex == 0)
            {
                pnlCashDetail.Visible = true;
                txtParty.Enabled = false;
                txtParty.Text = "Cash";
                dtpInvoiceDate.Focus();
                pnlLedger.Visible = false;
                rtbPartyDetails.Visible = false;
                lblPartyAddress.Visible = false;
                txtParty.Visible = false;
                lblParty.Visible = false;
                pnlParty.Visible = false;
            }
            else
            {
                // Party controls come back for non-cash invoices. pnlLedger is hidden only in the
                // cash branch and is not shown again here.
                pnlCashDetail.Visible = false;
                txtParty.Enabled = true;
                rtbPartyDetails.Visible = true;
                lblPartyAddress.Visible = true;
                txtParty.Visible = true;
                lblParty.Visible = true;
                pnlParty.Visible = true;
            }
        }

        private void txtProduct_Enter(object sender, EventArgs e)
        {
            // Setting a space and then an empty string raises TextChanged twice, so its handlers
            // run even though the box ends up as empty as before.
            if (txtProduct.Text.Trim() == "")
            {
                txtProduct.Text = " ";
                txtProduct.Text = "";
            }
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            // Same double assignment as for the product box, so the party box's TextChanged
            // handlers run on entry.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }

        private void dgv1_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only Enter is handled. Every read uses the row above the current one (Index -
                // 1). On the first row this index is -1, the Rows indexer throws, and the catch
                // shows the message.
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // flag and the three row-index fields all get the same index of the row being
                    // edited, and they are set before any field is filled.
                    flag = true;
                    int RwNo;
                    RwNo = dgv1.CurrentRow.Index - 1;
                    rownotax = dgv1.CurrentRow.Index - 1;
                    rownoexc = dgv1.CurrentRow.Index - 1;
                    // Column map used below: 1 company, 17 product code, 3 unit, 4 batch, 5 mfg, 6
                    // exp, 7 qty, 8 free, 9 disc, 10 MRP, 11 rate, 13 tax name, 15 excise name, 18
                    // and 19 remarks, 20 order no, 24 case, 26 rate 2, 27 discount in Rs, 28 entry
                    // type.
                    cbCompany.Text = dgv1.Rows[RwNo].Cells[1].Value.ToString();
                    CodePrd = dgv1.Rows[RwNo].Cells[17].Value.ToString();
                    // The grid keeps the product code, so the name is fetched from mProduct.
                    // Single quotes are doubled so that a code containing ' stays one SQL literal.
                    txtProduct.Text = GeneralClass.FindCode("Select Product from mProduct Where PrdCode='" + CodePrd.Replace("'", "''") + "' ", "mProduct");
                    Unit = dgv1.Rows[RwNo].Cells[3].Value.ToString();
                    txtBatchNo.Text = dgv1.Rows[RwNo].Cells[4].Value.ToString();
                    txtMfg.Text = dgv1.Rows[RwNo].Cells[5].Value.ToString();
                    txtExp.Text = dgv1.Rows[RwNo].Cells[6].Value.ToString();
                    txtQty.Text = dgv1.Rows[RwNo].Cells[7].Value.ToString();
                    txtFree.Text = dgv1.Rows[RwNo].Cells[8].Value.ToString();
                    txtDisc.Text = dgv1.Rows[RwNo].Cells[9].Value.ToString();
                    txtMRP.Text = dgv1.Rows[RwNo].Cells[10].Value.ToString();
                    txtRate.Text = dgv1.Rows[RwNo].Cells[11].Value.ToString();
                    // Per-product tax is used only when CompTaxType is "PROD". The percents are
                    // looked up the same way as in the combo handlers, and the names must exist in
                    // the master tables.
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        cbProductTax.Text = dgv1.Rows[RwNo].Cells[13].Value.ToString();
                        cbProductExcise.Text = dgv1.Rows[RwNo].Cells[15].Value.ToString();
                        txtProductTax.Text = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbProductTax.Text).Select(d => d["TaxPer"].ToString()).First();
                        txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
                    }
                    txtProdRemark1.Text = dgv1.Rows[RwNo].Cells[18].Value.ToString();
                    txtProdRemark2.Text = dgv1.Rows[RwNo].Cells[19].Value.ToString();
                    OrdNoForModify = dgv1.Rows[RwNo].Cells[20].Value.ToString();
                    txtProductCase.Text = dgv1.Rows[RwNo].Cells[24].Value.ToString();
                    txtRate2.Text = dgv1.Rows[RwNo].Cells[26].Value.ToString();
                    txtDiscInRs.Text = dgv1.Rows[RwNo].Cells[27].Value.ToString();
                    cbEntryType.Text = dgv1.Rows[RwNo].Cells[28].Value.ToString();
                    rowno = dgv1.CurrentRow.Index - 1;
                    if (GeneralClass.CompTaxType == "PROD")
                    {
                        // Runs only after every field and rowno have been set from the chosen row.
                        TaxDetRemove();
                        ExciseDetRemove();
                    }
                    txtProduct.Focus();
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tabControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Page Down (Keys.Next) commits the item through ProductRowAddModify and puts the
            // cursor back on the product box for the next item. Escape returns to the rate box.
            if (e.KeyData == Keys.Next)
            {
                ProductRowAddModify();
                txtProduct.Focus();
            }
            else if (e.KeyData == Keys.Escape) txtRate.Focus();
        }

        private void cbProductExcise_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same lookup as for tax, against ExciseName in dtExcMasters; the name must be present
            // there.
            txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
        }

        private void cbMR_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the company combo.
            if (e.KeyChar == (char)Keys.Enter) cbCompany.Focus();
        }

        private void cbExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the tax combo.
            if (e.KeyChar == (char)Keys.Enter) cbTax.Focus();
        }

        private void cbTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the freight combo.
            if (e.KeyChar == (char)Keys.Enter) cbFreight.Focus();
        }

        private void txtRate2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter goes to the rupee discount box when the DiscInRsReqrd setting is the
                // string "True". Otherwise it goes to the mfg box if that is enabled, else to the
                // first remark.
                if (GeneralClass.DiscInRsReqrd == "True") txtDiscInRs.Focus();
                else if (txtMfg.Enabled) txtMfg.Focus();
                else txtProdRemark1.Focus();
            }
            // Enter and Backspace are control characters, so they pass this filter. Any other key
            // that is not a digit or '.' is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) e.Handled = true;
            // A second decimal point is refused.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtRate2.SelectionLength == 0)
            {
                // With no selection, a key is refused once the part from '.' onward is three
                // characters long. For "12.50" the part is ".50", so typing '3' is dropped. The
                // test looks at the whole text, not the caret, so no digit can go in anywhere
                // until some text is selected.
                if ((txtRate2.Text.IndexOf('.') > -1) && (txtRate2.Text.Substring(txtRate2.Text.IndexOf('.')).Length >= 3)) e.Handled = true;
            }
        }

        private void txtRate2_Leave(object sender, EventArgs e)
        {
            // A blank second rate is stored as "0.00".
            if (txtRate2.Text.Trim() == "") txtRate2.Text = "0.00";
        }

        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every output option starts by building one ConnectionInfo from the GeneralClass
            // database settings, and each report table is pointed at it.
            if (e.KeyChar == (char)Keys.Enter)
            {
                CrystalDecisions.CrystalReports.Engine.Database CrDb;
                CrystalDecisions.CrystalReports.Engine.Tables CrTables;

                ConnectionInfo conInfo = new ConnectionInfo();
                conInfo.ServerName = GeneralClass.ServerNameReport;
                conInfo.DatabaseName = GeneralClass.DataBaseName;
                conInfo.UserID = GeneralClass.DataBaseUser;
                conInfo.Password = GeneralClass.DataBasePassword;
                // The invoice to output is the one on screen, unless the invoice list grid is
                // visible; then it is the first cell of the selected list row.
                if (!dgvList.Visible) GeneralClass.repvar = txtInvoice.Text;
                else GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                // A SelectedIndex of -1 or above 5 matches no case, so nothing is output.
                switch (cbPrintFormat.SelectedIndex)
                {
                    case 0:
                        // Preview through the RptSale form, which is told the layout through
                        // GeneralClass.RepSaleInvoiceType.
                        GeneralClass.RepSaleInvoiceType = "P1";
                        RptSale ss = new RptSale();
                        ss.MdiParent = MdiParent;
                        ss.Show();
                        break;
                    case 1:
                        // Prints SalePerforma.rpt from the program folder to the printer chosen in
                        // the dialog. Cancelling the dialog prints nothing.
                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string printer = printDocument1.PrinterSettings.PrinterName;
                            ReportDocument RD = new ReportDocument();
                            string RptPath;
                            RptPath = System.Windows.Forms.Application.StartupPath + "\\SalePerforma.rpt";
                            RD.Load(RptPath);
                            CrDb = RD.Database;
                            CrTables = CrDb.Tables;
                            // Log-on details are applied table by table, so each table in the
                            // report connects with the settings above and not with those saved in
                            // the .rpt file.
                            foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                            {
                                TableLogOnInfo crtableLogoninfo = new TableLogOnInfo();
                                crtableLogoninfo = CrTable.LogOnInfo;
                                crtableLogoninfo.ConnectionInfo = conInfo;
                                CrTable.ApplyLogOnInfo(crtableLogoninfo);
                            }
                            // The selection formula limits the report to the one invoice number
                            // kept in GeneralClass.repvar, of this company and year.
                            RD.RecordSelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + GeneralClass.repvar + "' and {V_SaleRepPerf.CompId}='" + GeneralClass.CompID + "' and {V_SaleRepPerf.FnYrCode}='" + GeneralClass.FnYrCode + "' ";
                            RD.PrintOptions.PrinterName = printer;
                            // One copy, collated; start and end page 0 print every page.
                            RD.PrintToPrinter(1, true, 0, 0);
                        }
                        break;
                    case 2:
                        // Exports the same report and selection to a PDF at a path the user
                        // chooses; ExportToDisk writes the file at that path.
                        SaveFileDialog st = new SaveFileDialog();
                        st.Filter = "PDF Files (*.pdf), | *.pdf";
                        if (st.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            ReportDocument RD = new ReportDocument();
                            string RptPath;
                            RptPath = System.Windows.Forms.Application.StartupPath + "\\SalePerforma.rpt";
                            RD.Load(RptPath);
                            CrDb = RD.Database;
                            CrTables = CrDb.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                            {
                                TableLogOnInfo crtableLogoninfo = new TableLogOnInfo();
                                crtableLogoninfo = CrTable.LogOnInfo;
                                crtableLogoninfo.ConnectionInfo = conInfo;
                                CrTable.ApplyLogOnInfo(crtableLogoninfo);
                            }
                            RD.RecordSelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + GeneralClass.repvar + "' and {V_SaleRepPerf.CompId}='" + GeneralClass.CompID + "' and {V_SaleRepPerf.FnYrCode}='" + GeneralClass.FnYrCode + "' ";
                            RD.ExportToDisk(ExportFormatType.PortableDocFormat, st.FileName);
                        }
                        break;
                    case 3:
                        // Same as the print case, but with the second layout SalePerforma2.rpt.
                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string printer = printDocument1.PrinterSettings.PrinterName;
                            ReportDocument RD = new ReportDocument();
                            string RptPath;
                            RptPath = System.Windows.Forms.Application.StartupPath + "\\SalePerforma2.rpt";
                            RD.Load(RptPath);
                            CrDb = RD.Database;
                            CrTables = CrDb.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                            {
                                TableLogOnInfo crtableLogoninfo = new TableLogOnInfo();
                                crtableLogoninfo = CrTable.LogOnInfo;
                                crtableLogoninfo.ConnectionInfo = conInfo;
                                CrTable.ApplyLogOnInfo(crtableLogoninfo);
                            }
                            RD.RecordSelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + GeneralClass.repvar + "' and {V_SaleRepPerf.CompId}='" + GeneralClass.CompID + "' and {V_SaleRepPerf.FnYrCode}='" + GeneralClass.FnYrCode + "' ";
                            RD.PrintOptions.PrinterName = printer;
                            RD.PrintToPrinter(1, true, 0, 0);
                        }
                        break;
                    case 4:
                        // Exports without a dialog to PI.pdf in the program folder, replacing the
                        // previous file, and then mails it. The export runs outside the try below,
                        // so its errors are not caught by that catch.
                        ReportDocument RD1 = new ReportDocument();
                        string RptPath1;
                        RptPath1 = System.Windows.Forms.Application.StartupPath + "\\SalePerforma.rpt";
                        RD1.Load(RptPath1);
                        CrDb = RD1.Database;
                        CrTables = CrDb.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table CrTable in CrTables)
                        {
                            TableLogOnInfo crtableLogoninfo = new TableLogOnInfo();
                            crtableLogoninfo = CrTable.LogOnInfo;
                            crtableLogoninfo.ConnectionInfo = conInfo;
                            CrTable.ApplyLogOnInfo(crtableLogoninfo);
                        }
                        RD1.RecordSelectionFormula = "{V_SaleRepPerf.SalpInvoiceNo}='" + GeneralClass.repvar + "' and {V_SaleRepPerf.CompId}='" + GeneralClass.CompID + "' and {V_SaleRepPerf.FnYrCode}='" + GeneralClass.FnYrCode + "' ";
                        RD1.ExportToDisk(ExportFormatType.PortableDocFormat, System.Windows.Forms.Application.StartupPath + "/PI.pdf");
                        try
                        {
                            MailMessage msg = new MailMessage();
                            msg.From = new MailAddress(GeneralClass.EmailIdSender);
                            // The recipient is looked up through the invoice's ledger code,
                            // limited to the current company and year.
                            string toAddress = GeneralClass.FindCode("Select Email from mLedger Join tSalePerf on mLedger.LdgCode=tSalePerf.SalpLdgCode Where SalpInvoiceNo='" + GeneralClass.repvar.Replace("'", "''") + "' and tSalePerf.CompId='" + GeneralClass.CompID + "' and tSalePerf.FnYrCode='" + GeneralClass.FnYrCode + "' ", "mLedger");
                            // Mail is sent only if the looked-up address is non-blank and contains
                            // '@'; otherwise a warning is shown and nothing is sent.
                            if (toAddress.Trim() != "" && toAddress.Contains("@"))
                            {
                                msg.To.Add(toAddress);
                                msg.Subject = "Performa Invoice No. :" + GeneralClass.repvar;
                                msg.Body = "Dear Sir/Madam, \n\n Please find the attached Performa Invoice \n\n " + GeneralClass.CompNameMain;
                                // The port setting is parsed with Convert.ToInt32, so a
                                // non-numeric value throws and the outer catch shows its message.
                                // SSL is always on, and the sender's address and password are the
                                // credentials.
                                SmtpClient smtp = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                                smtp.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                                smtp.EnableSsl = true;
                                System.Net.Mail.Attachment attachment;
                                attachment = new System.Net.Mail.Attachment(System.Windows.Forms.Application.StartupPath + "/PI.pdf");
                                msg.Attachments.Add(attachment);
                                // The finally block disposes the message and the client whether
                                // Send succeeds or throws. Disposing the message also disposes its
                                // attachment and so releases PI.pdf before the next export.
                                try
                                {
                                    smtp.Send(msg);
                                    MessageBox.Show("Performa Invoice has been sent to " + toAddress, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                finally
                                {
                                    msg.Dispose();
                                    smtp.Dispose();
                                }
                            }
                            else MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        break;
                    case 5:
                        // Preview through RptSale with a different layout key than case 0.
                        GeneralClass.RepSaleInvoiceType = "Single (Preview)-PI";
                        RptSale reportForm = new RptSale();
                        reportForm.MdiParent = MdiParent;
                        reportForm.Show();
                        break;
                }
            }
        }

        private void txtDiscountPer_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box puts back "0.00" at once. That assignment raises TextChanged one
            // more time, which finds text and stops.
            if (txtDiscountPer.Text == null || txtDiscountPer.Text == "") txtDiscountPer.Text = "0.00";
        }

        private void txtDiscInRs_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter moves on to the mfg box if it is enabled, otherwise to the first remark.
                if (txtMfg.Enabled) txtMfg.Focus();
                else txtProdRemark1.Focus();
            }
            // Same filter as the second rate: digits, one point, at most two decimals.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtDiscInRs.SelectionLength == 0)
            {
                if ((txtDiscInRs.Text.IndexOf('.') > -1) && (txtDiscInRs.Text.Substring(txtDiscInRs.Text.IndexOf('.')).Length >= 3)) e.Handled = true;
            }
        }

        private void txtDiscInRs_Leave(object sender, EventArgs e)
        {
            // Blank becomes "0". The discount is then checked against rate × qty, which must both
            // parse as numbers. For rate 50 and qty 2 the limit is 100, so 120 shows a warning but
            // the value is kept.
            if (txtDiscInRs.Text.Trim() == "") txtDiscInRs.Text = "0";
            if (Convert.ToSingle(txtDiscInRs.Text) > Convert.ToSingle(txtRate.Text) * Convert.ToSingle(txtQty.Text))
                MessageBox.Show("Check Discount Amount", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Enter moves on to the company combo.
        /// </summary>
        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cbCompany.Focus();
            // Only digits and control keys are accepted.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        private void txtDiscountBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Focus moves on before the percent is worked out.
                cbOther.Focus();
                // A zero or blank amount, or a zero total, leaves the existing percent and totals
                // untouched.
                decimal billDisc, totalAmt;
                if (decimal.TryParse(txtDiscountBill.Text, out billDisc) && billDisc != 0 && decimal.TryParse(txtTotalAmount.Text, out totalAmt) && totalAmt != 0)
                {
                    // Percent = amount × 100 / total, rounded to two places. For 100 on 3000 this
                    // gives 3.3333… and then 3.33. DiscCalc then recalculates using the new
                    // percent.
                    txtDiscountPer.Text = (billDisc * 100 / totalAmt).ToString();
                    txtDiscountPer.Text = Math.Round(Convert.ToDecimal(txtDiscountPer.Text), 2).ToString();
                    DiscCalc();
                }
            }
            // Same digit, single-point and two-decimal filter as the other amount boxes.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtDiscountBill.SelectionLength == 0)
            {
                if ((txtDiscountBill.Text.IndexOf('.') > -1) && (txtDiscountBill.Text.Substring(txtDiscountBill.Text.IndexOf('.')).Length >= 3)) e.Handled = true;
            }
        }

        private void cbEntryType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter closes the entry-type panel and returns to the company combo.
                pnlEntryType.Visible = false;
                cbCompany.Focus();
            }
        }

        private void txtBatchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The blank warning does not stop the move: after it the focus still goes on to
                // the mfg box if visible, else to qty.
                if (txtBatchNo.Text.Trim() == "")
                {
                    MessageBox.Show("Please Enter Batch No", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtBatchNo.Focus();
                }
                if (txtMfg.Visible) txtMfg.Focus();
                else txtQty.Focus();
            }
        }

        private void txtExp_Leave(object sender, EventArgs e)
        {
            // Accepts "MM/YY" or "MM/YYYY". A two-digit year yy becomes 20yy, so "03/yy" is stored
            // as "03/20yy". The month must be 1–12, the third character '/', and the year between
            // this year and six years ahead. Any other length leaves the year 0 and fails the
            // range.
            int m = 0, k = 0;
            try
            {
                m = Convert.ToInt32(txtExp.Text.Substring(0, 2));
                if (txtExp.Text.Length == 5)
                {
                    k = Convert.ToInt32(txtExp.Text.Substring(3, 2));
                    k = 2000 + k;
                }
                else if (txtExp.Text.Length == 7)
                    k = Convert.ToInt32(txtExp.Text.Substring(3, 4));
                if ((txtExp.Text.Substring(2, 1) == "/") && (m > 0 && m <= 12) && (k >= DateTime.Now.Year && k <= DateTime.Now.Year + 6))
                {
                    // Both branches give a two-digit month with a four-digit year.
                    if (m >= 10)
                        txtExp.Text = m + "/" + k;
                    else
                        txtExp.Text = "0" + m + "/" + k;
                }
                else
                    txtExp.Text = "";
            }
            catch (Exception)
            {
                // Any parse or substring error, such as text shorter than two characters or
                // non-numeric parts, clears the field instead of reporting it.
                txtExp.Text = "";
            }
        }

        private void txtExp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the quantity box.
            if (e.KeyChar == (char)Keys.Enter)
                txtQty.Focus();
        }

        private void txtReturnAmt_TextChanged(object sender, EventArgs e)
        {
            // The text must parse as a number. A positive amount shows the replacement label and
            // box, and nothing here hides them again.
            if (Convert.ToSingle(txtReturnAmt.Text) > 0)
            {
                lblReplacement.Visible = true;
                txtReturnAmt.Visible = true;
            }
        }

        private void cbCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves on to the product box.
            if (e.KeyData == Keys.Return)
                txtProduct.Focus();
        }

        private void dgvBundle_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Runs only when the grid has more than two rows, new row included. Column 11 gets
                // the product code looked up from the name in column 2.
                if (dgvBundle.Rows.Count > 2)
                {
                    dgvBundle.CurrentRow.Cells[11].Value = GeneralClass.FindCode("Select PrdCode from mProduct Where Product='" + dgvBundle.CurrentRow.Cells[2].Value.ToString().Replace("'", "''") + "'", "mProduct");
                    // Column 4 is capped at column 5; for 10 against 6 it becomes 6. That
                    // assignment raises this event again, which then finds equal values and stops.
                    // Errors from empty or non-numeric cells are ignored by the catch.
                    if (Convert.ToInt32(dgvBundle.CurrentRow.Cells[4].Value) > Convert.ToInt32(dgvBundle.CurrentRow.Cells[5].Value)) dgvBundle.CurrentRow.Cells[4].Value = dgvBundle.CurrentRow.Cells[5].Value;
                }
            }
            catch (Exception) { }
        }

        private void dgvBundle_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the current row only after the user confirms.
            if (e.KeyData == Keys.Delete)
            {
                DialogResult d;
                d = MessageBox.Show("Do You Want To Remove Selected Product From List ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                {
                    dgvBundle.Rows.RemoveAt(dgvBundle.CurrentRow.Index);
                }
            }
        }

        private void cbEntryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Batch, mfg and expiry are editable only for entry types at index 1 or 2.
            if (cbEntryType.SelectedIndex == 2 || cbEntryType.SelectedIndex == 1)
            {
                txtBatchNo.Enabled = true;
                txtMfg.Enabled = true;
                txtExp.Enabled = true;
            }
            else
            {
                txtBatchNo.Enabled = false;
                txtMfg.Enabled = false;
                txtExp.Enabled = false;
            }
        }

        private void cbProductTax_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the excise combo.
            if (e.KeyChar == (char)Keys.Enter) cbProductExcise.Focus();
        }

        private void cbProductExcise_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter skips to the next visible box: second rate, then rupee discount, then the
                // first remark.
                if (txtRate2.Visible) txtRate2.Focus();
                else if (txtDiscInRs.Visible) txtDiscInRs.Focus();
                else txtProdRemark1.Focus();
            }
        }

        private void txtFreightDetail_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the extra-charge combo.
            if (e.KeyChar == (char)Keys.Enter) cbExtra.Focus();
        }

        private void cbExtra_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space clears the extra-charge choice and its ExtraCode, so no extra head stays
            // selected.
            if (e.KeyChar == (char)Keys.Enter) txtExtra.Focus();
            else if (e.KeyChar == (char)Keys.Space)
            {
                cbExtra.SelectedIndex = -1;
                ExtraCode = "";
            }
        }

        private void txtExtra_Leave(object sender, EventArgs e)
        {
            // Blank becomes "0" before fillGrandTotal is called, so the total is worked out from a
            // number.
            if (txtExtra.Text.Trim() == "") txtExtra.Text = "0";
            fillGrandTotal();
        }

        private void txtExtra_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same digit, single-point and two-decimal filter as the other amount boxes.
            if (e.KeyChar == (char)Keys.Enter) txtDiscountPer.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.')) e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtExtra.SelectionLength == 0)
            {
                if ((txtExtra.Text.IndexOf('.') > -1) && (txtExtra.Text.Substring(txtExtra.Text.IndexOf('.')).Length >= 3)) e.Handled = true;
            }
        }

        private void cbFreghtHead_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves on to the delivery terms box.
            if (e.KeyChar == (char)Keys.Enter) txtDeleveryTerms.Focus();
        }

        private void txtReSave_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Only the exact, case-sensitive text "SAVE" (spaces trimmed) runs AllBillsReSave,
                // and the success message follows it every time it returns.
                if (txtReSave.Text.Trim() == "SAVE")
                {
                    AllBillsReSave();
                    MessageBox.Show("All Bills Successfully Re-Saved ", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void txtBatchNo_Enter(object sender, EventArgs e)
        {
            // fillLastTrans runs each time the batch box gets focus.
            fillLastTrans();
        }

        private void dgvBatchDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A row marked red keeps a red highlight when selected. Errors while reading the
                // row are ignored.
                if (dgvBatchDetails.CurrentRow.DefaultCellStyle.BackColor == Color.Red)
                {
                    dgvBatchDetails.CurrentRow.DefaultCellStyle.SelectionBackColor = Color.Red;
                }
            }
            catch (Exception)
            {

            }
        }

        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            // Hides the print panel.
            panelPrint.Visible = false;
        }

        private void cbProductExcise_Leave(object sender, EventArgs e)
        {
            // Same excise lookup as on selection, so a name typed without choosing from the list
            // also fills the percent; the name must exist in dtExcMasters.
            txtProductExcise.Text = dtExcMasters.AsEnumerable().Where(r => r["ExciseName"].ToString() == cbProductExcise.Text).Select(d => d["TaxPer"].ToString()).First();
        }

        private void cbSaTypeBCH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sub-series are loaded only for the first sale type when the MultiSeries setting is
            // "True", and the first one is selected if any exist. This branch does not clear the
            // list first, unlike the else branch.
            if (cbSaTypeBCH.SelectedIndex == 0 && GeneralClass.MultiSeries == "True")
            {
                fillSubSeries();
                if (cbBillSeries.Items.Count > 0)
                    cbBillSeries.SelectedIndex = 0;
            }
            else
            {
                cbBillSeries.Items.Clear();
                fillSeries();
            }
        }

        private void txtMfg_Leave(object sender, EventArgs e)
        {
            // Same format rules as the expiry box, but the year must lie from five years back to
            // one year ahead.
            int m = 0, k = 0;
            try
            {
                m = Convert.ToInt32(txtMfg.Text.Substring(0, 2));
                if (txtMfg.Text.Length == 5)
                {
                    k = Convert.ToInt32(txtMfg.Text.Substring(3, 2));
                    k = 2000 + k;
                }
                else if (txtMfg.Text.Length == 7)
                    k = Convert.ToInt32(txtMfg.Text.Substring(3, 4));
                if ((txtMfg.Text.Substring(2, 1) == "/") && (m > 0 && m <= 12) && (k >= DateTime.Now.Year - 5 && k <= DateTime.Now.Year + 1))
                {
                    if (m >= 10)
                        txtMfg.Text = m + "/" + k;
                    else
                        txtMfg.Text = "0" + m + "/" + k;
                }
                else
                    txtMfg.Text = "";
            }
            catch (Exception)
            {
                txtMfg.Text = "";
            }
        }

        private void txtMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtExp.Focus();
            // Only digits, control keys and a single '/' are accepted.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '/')) e.Handled = true;
            if (e.KeyChar == '/' && (sender as TextBox).Text.IndexOf('/') > -1) e.Handled = true;
        }
    }
}
