/*
 * Handles the docket challan form's keys and clicks. Pressing Enter in the serial box builds the
 * challan number from the series setup. Ticked pending notes are copied into the challan grid, and
 * the grid is totalled by payment type into form fields. The print box prints, exports or emails
 * the saved challan through Crystal Reports. TDS and commission are worked out from those totals
 * and the vehicle freight. Several handlers share state: the SQL field, the TotToPay, TotPaid and
 * TotToBeBill fields, EnterKeyPressedForPrint, TdsTaxCode, and GeneralClass.repvar and
 * RepVoucName. Commission reads txtToPay and txtTotalWeight, so it depends on btnOk_Click having
 * filled them first.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using System.Net;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    public partial class frmTptDocketChallan : Form, ICommon
    {
        #region Combo Box
        /// <summary>
        /// On Enter, reads the challan series for the current company and financial year and
        /// formats a challan number from the serial typed in txtSno.
        /// </summary>
        private void txtSno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                try
                {
                    // The series row supplies prefix, suffix and digit count. Only row 0 of this
                    // result is used later, so an empty result throws and ends in the catch below.
                    SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Challan (Docket)' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtSeries = GeneralClass.SelectionQuery(SQL);

                    // MAX over no rows yields one row holding DBNull, so the check below marks a
                    // company and year with no challans yet.
                    SQL = " Select max(tSchSno)+1 as maxid from tptDocChallan Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    DataTable dtMax = GeneralClass.SelectionQuery(SQL);
                    // With no challans, the series' starting number is put into the result row
                    // instead. FindCode's text must convert to Int32, or the catch handles it.
                    if (dtMax.Rows[0][0] is System.DBNull)
                    {
                        SQL = "Select starting from mSeries where Type='Tpt Challan (Docket)' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                        string autocode = GeneralClass.FindCode(SQL, "mSeries");
                        dtMax.Rows[0][0] = Convert.ToInt32(autocode);
                    }

                    // The row was filled just above whenever it was DBNull, so in practice the
                    // else branch formats the number.
                    if (dtMax.Rows[0][0] is System.DBNull)
                    {
                        if (dtMax.Rows.Count > 0)
                        {
                            txtChallanNo.Text = dtMax.Rows[0][4].ToString();
                        }
                    }
                    else
                    {
                        // The serial is taken from txtSno, not from the computed maximum. It is
                        // passed with prefix, suffix and digit count to makeSeries, and
                        // Convert.ToInt32 throws on an empty or non-numeric box.
                        txtChallanNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(txtSno.Text));
                    }
                }
                catch (Exception e1)
                {
                    // Any failure here, such as a missing series or a bad serial, shows this
                    // message and leaves txtChallanNo unchanged.
                    MessageBox.Show("Check Series \n" + e1.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Enter moves on to the challan date. Marking every other printable non-digit as handled
        /// lets only digits and control keys such as Backspace reach the box.
        /// </summary>
        private void txtSno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpChallanDate.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        /// <summary>
        /// Accepts digits, control keys and a single decimal point, and Enter moves to the fuel
        /// box. The same filter is repeated in the other amount boxes below.
        /// </summary>
        private void txtAdvInCashOnly_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtFeul.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            // A second '.' is swallowed because the box already holds one. With "12.5" in the box,
            // another '.' is ignored.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Enter hides the entry-type panel and returns focus to the product field.
        /// </summary>
        private void cbEntryType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                pnlEntryType.Visible = false;
                txtProduct.Focus();
            }
        }

        /// <summary>
        /// Shows the vehicle freight box at a fixed 200 by 123 size and puts the cursor on the base
        /// selector.
        /// </summary>
        private void btnAddForChallanDetails_Click(object sender, EventArgs e)
        {
            grpFreightDetailsVeh.Visible = true;
            grpFreightDetailsVeh.Width = 200;
            grpFreightDetailsVeh.Height = 123;
            cbBaseOnVeh.Focus();
        }

        private void txtRateVeh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                grpFreightDetailsVeh.Visible = false;
                lblFreightVeh.Focus();
                // Freight is rate times weight, rounded to two places with Math.Round's default
                // round-half-to-even. Rate 12.5 and weight 3.333 give 41.6625, shown as 41.66. An
                // empty rate or weight makes Convert.ToDecimal throw.
                txtFreightVeh.Text = Math.Round(Convert.ToDecimal(txtRateVeh.Text) * Convert.ToDecimal(txtWeightVeh.Text), 2).ToString();
            }
        }

        private void txtFeul_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtAdvancePaid.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Ticks or clears the first-column checkbox of every pending row. Count - 1 leaves out the
        /// grid's last row, which the loop treats as the blank new-entry row.
        /// </summary>
        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (chbSelectAll.Checked)
            {
                for (i = 0; i < (dgv2.Rows.Count - 1); i++)
                    dgv2.Rows[i].Cells[0].Value = true;
            }
            else
            {
                for (i = 0; i < (dgv2.Rows.Count - 1); i++)
                    dgv2.Rows[i].Cells[0].Value = false;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int i = 0;

            // Copies every ticked pending note into the challan grid after the rows it already
            // holds, numbering each row by its position.
            // Columns 1 to 16 are copied one to one, and the date is reformatted as dd/MM/yyyy.
            for (int k = 0; k < (dgv2.Rows.Count - 1); k++)
            {
                if (Convert.ToBoolean(dgv2.Rows[k].Cells[0].Value) == true)
                {
                    // Rows.Add returns the index of the new row, so i always points at the row
                    // just appended.
                    i = dgv1.Rows.Add();
                    // The serial shown is the row index plus one, so the first row reads "1".
                    dgv1.Rows[i].Cells[0].Value = (i + 1).ToString();
                    dgv1.Rows[i].Cells[1].Value = Convert.ToDateTime(dgv2.Rows[k].Cells[1].Value).ToString("dd/MM/yyyy");
                    dgv1.Rows[i].Cells[2].Value = dgv2.Rows[k].Cells[2].Value.ToString();
                    dgv1.Rows[i].Cells[3].Value = dgv2.Rows[k].Cells[3].Value.ToString();
                    dgv1.Rows[i].Cells[4].Value = dgv2.Rows[k].Cells[4].Value.ToString();
                    dgv1.Rows[i].Cells[5].Value = dgv2.Rows[k].Cells[5].Value.ToString();
                    dgv1.Rows[i].Cells[6].Value = dgv2.Rows[k].Cells[6].Value.ToString();
                    dgv1.Rows[i].Cells[7].Value = dgv2.Rows[k].Cells[7].Value.ToString();
                    dgv1.Rows[i].Cells[8].Value = dgv2.Rows[k].Cells[8].Value.ToString();
                    dgv1.Rows[i].Cells[9].Value = dgv2.Rows[k].Cells[9].Value.ToString();
                    dgv1.Rows[i].Cells[10].Value = dgv2.Rows[k].Cells[10].Value.ToString();
                    dgv1.Rows[i].Cells[11].Value = dgv2.Rows[k].Cells[11].Value.ToString();
                    dgv1.Rows[i].Cells[12].Value = dgv2.Rows[k].Cells[12].Value.ToString();
                    dgv1.Rows[i].Cells[13].Value = dgv2.Rows[k].Cells[13].Value.ToString();
                    dgv1.Rows[i].Cells[14].Value = dgv2.Rows[k].Cells[14].Value.ToString();
                    dgv1.Rows[i].Cells[15].Value = dgv2.Rows[k].Cells[15].Value.ToString();
                    dgv1.Rows[i].Cells[16].Value = dgv2.Rows[k].Cells[16].Value.ToString();
                    // Door delivery and other charges start at zero on each copied row, so later
                    // summing of those columns finds numbers.
                    dgv1.Rows[i].Cells["DcDoorDelvCharges"].Value = 0;
                    dgv1.Rows[i].Cells["DcOtherCharges"].Value = 0;
                    i = i + 1;
                }
            }

            // The totals are rebuilt from every challan row, old and new. Pressing OK again adds
            // only the newly ticked rows and does not double-count.
            decimal Tot1 = 0;
            decimal Tot2 = 0;
            decimal Tot3 = 0;
            // These three totals are form fields, so they are reset here before being summed
            // again.
            TotToBeBill = 0;
            TotPaid = 0;
            TotToPay = 0;

            for (i = 0; i < (dgv1.RowCount - 1); i++)
            {
                Tot1 = Tot1 + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                Tot2 = Tot2 + Convert.ToDecimal(dgv1.Rows[i].Cells[7].Value);
                Tot3 = Tot3 + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                // Column 11's amount goes to a bucket chosen by column 6. "To Pay" rows go to
                // TotToPay, "Paid" rows to TotPaid, and any other text to TotToBeBill. Amounts of
                // 100 To Pay, 50 Paid and 30 other give 100, 50 and 30, with a grand total of 180.
                if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo("To Pay") == 0)
                    TotToPay = TotToPay + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                else if (dgv1.Rows[i].Cells[6].Value.ToString().CompareTo("Paid") == 0)
                    TotPaid = TotPaid + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                else
                    TotToBeBill = TotToBeBill + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
            }

            // Grand total is column 11, total cases column 7 and total weight column 8, each
            // rounded to two places.
            txtGrandTotal.Text = Math.Round(Tot1, 2).ToString();
            txtTotalCase.Text = Math.Round(Tot2, 2).ToString();
            txtTotalWeight.Text = Math.Round(Tot3, 2).ToString();
            txtToPay.Text = Math.Round(TotToPay, 2).ToString();
            txtPaid.Text = Math.Round(TotPaid, 2).ToString();
            txtToBB.Text = Math.Round(TotToBeBill, 2).ToString();;

            // Clears the single-product entry fields, hides the pending panel and moves on to the
            // party.
            txtProduct.Text = null;
            txtAmount.Text = "0";
            txtProdRemarks.Text = "";
            txtParty.Focus();
            pnLPendingGrNos.Visible = false;
        }
        #endregion  Combo Box

        #region Button Click
        /// <summary>
        /// The report connection, challan number and report type are set on every key press; the
        /// output itself runs only on Enter.
        /// </summary>
        private void cbPrintFormat_KeyPress(object sender, KeyPressEventArgs e)
        {
            // These login details are applied to every table of whichever report is loaded, so the
            // report reads from the configured server and database.
            ConnectionInfo connectionInfo = new ConnectionInfo();
            connectionInfo.ServerName = GeneralClass.ServerNameReport;
            connectionInfo.DatabaseName = GeneralClass.DataBaseName;
            connectionInfo.UserID = GeneralClass.DataBaseUser;
            connectionInfo.Password = GeneralClass.DataBasePassword;

            // With the list grid hidden the challan on screen is used. Otherwise the challan
            // number comes from the first cell of the selected list row.
            if (dgvList.Visible == false)
                GeneralClass.repvar = txtChallanNo.Text;
            else
                GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();

            // SQL is reused to hold the saved entry type. "General" picks the general layout, and
            // any other value, including no match, picks the vehicle layout.
            SQL = GeneralClass.FindCode(" Select tSchrChallanEntryType from tptDocChallan Where tSchChallanNo='" + GeneralClass.repvar.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "tptDocChallan");
            if (SQL.Equals("General"))
                GeneralClass.RepVoucName = "TptChallan";
            else
                GeneralClass.RepVoucName = "TptChallanVeh";

            // EnterKeyPressedForPrint stops a second Enter from starting another output while one
            // is running. The branches that finish their work set it back to false.
            if (e.KeyChar == (char)Keys.Enter && EnterKeyPressedForPrint == false)
            {
                EnterKeyPressedForPrint = true;
                switch (cbPrintFormat.Text)
                {
                    case "Preview":
                        // Preview opens the report form as an MDI child and leaves the challan
                        // choice in GeneralClass.repvar and RepVoucName.
                        RptTransport RepTransport = new RptTransport();
                        RepTransport.MdiParent = this.MdiParent;
                        RepTransport.Show();
                        EnterKeyPressedForPrint = false;
                        break;

                    case "Print":
                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string PrintUsing = printDocument1.PrinterSettings.PrinterName;
                            // The general layout is always loaded first, then replaced by the
                            // vehicle layout when RepVoucName says so.
                            CrystalDecisions.CrystalReports.Engine.ReportDocument CrpRepDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            string CrpPath = Application.StartupPath + "\\ChallanTpt.rpt";
                            CrpRepDoc.Load(CrpPath);
                            if (GeneralClass.RepVoucName == "TptChallanVeh")
                            {
                                CrpPath = Application.StartupPath + "\\ChallanTptVeh.rpt";
                                CrpRepDoc.Load(CrpPath);
                            }
                            CrystalDecisions.CrystalReports.Engine.Database CrpDatabase = CrpRepDoc.Database;
                            CrystalDecisions.CrystalReports.Engine.Tables CrpTables = CrpDatabase.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in CrpTables)
                            {
                                TableLogOnInfo tableLogonInfo = myTable.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                myTable.ApplyLogOnInfo(tableLogonInfo);
                            }
                            // The selection formula limits the report to this challan. The view
                            // name in the formula must match the layout loaded, so it switches
                            // along with it.
                            CrpRepDoc.RecordSelectionFormula = "{V_TptDocChallanRep.tSchChallanNo}='" + GeneralClass.repvar + "'";
                            if (GeneralClass.RepVoucName == "TptChallanVeh")
                                CrpRepDoc.RecordSelectionFormula = "{V_TptDocChallanRepVeh.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                            CrpRepDoc.PrintOptions.PrinterName = PrintUsing;
                            // One copy, collated, with start and end page 0, which Crystal treats
                            // as all pages.
                            CrpRepDoc.PrintToPrinter(1, true, 0, 0);
                            CrpRepDoc.Dispose();
                            EnterKeyPressedForPrint = false;
                        }
                        break;

                    // Same steps as "Print" but with the second pair of layout files, ChallanTpt2
                    // and ChallanTptVeh2.
                    case "Print-2":
                        printDialog1.Document = printDocument1;
                        if (printDialog1.ShowDialog() == DialogResult.OK)
                        {
                            string PrintUsing = printDocument1.PrinterSettings.PrinterName;
                            CrystalDecisions.CrystalReports.Engine.ReportDocument CrpRepDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            string CrpPath = Application.StartupPath + "\\ChallanTpt2.rpt";
                            CrpRepDoc.Load(CrpPath);
                            if (GeneralClass.RepVoucName == "TptChallanVeh")
                            {
                                CrpPath = Application.StartupPath + "\\ChallanTptVeh2.rpt";
                                CrpRepDoc.Load(CrpPath);
                            }
                            CrystalDecisions.CrystalReports.Engine.Database CrpDatabase = CrpRepDoc.Database;
                            CrystalDecisions.CrystalReports.Engine.Tables CrpTables = CrpDatabase.Tables;
                            foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in CrpTables)
                            {
                                TableLogOnInfo tableLogonInfo = myTable.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                myTable.ApplyLogOnInfo(tableLogonInfo);
                            }
                            CrpRepDoc.RecordSelectionFormula = "{V_TptDocChallanRep.tSchChallanNo}='" + GeneralClass.repvar + "'";
                            if (GeneralClass.RepVoucName == "TptChallanVeh")
                                CrpRepDoc.RecordSelectionFormula = "{V_TptDocChallanRepVeh.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                            CrpRepDoc.PrintOptions.PrinterName = PrintUsing;
                            CrpRepDoc.PrintToPrinter(1, true, 0, 0);
                            CrpRepDoc.Dispose();
                            EnterKeyPressedForPrint = false;
                        }
                        break;

                    // Exports the same report selection to a PDF at the path the user picks, and
                    // does nothing if the dialog is cancelled.
                    case "Create Pdf":
                        SaveFileDialog pdfsaver = new SaveFileDialog();
                        pdfsaver.Filter = "PDF Files (*.pdf), | *.pdf";

                        if (pdfsaver.ShowDialog() == DialogResult.OK)
                        {
                            CrystalDecisions.CrystalReports.Engine.ReportDocument CrpRepDoc = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                            string CrpPath = Application.StartupPath + "\\ChallanTpt.rpt";

                            CrpRepDoc.Load(CrpPath);
                            if (GeneralClass.RepVoucName == "TptChallanVeh")
                            {
                                CrpPath = Application.StartupPath + "\\ChallanTptVeh.rpt";
                                CrpRepDoc.Load(CrpPath);
                            }

                            CrystalDecisions.CrystalReports.Engine.Database CrpDatabase = CrpRepDoc.Database;
                            CrystalDecisions.CrystalReports.Engine.Tables CrpTables = CrpDatabase.Tables;

                            foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in CrpTables)
                            {
                                TableLogOnInfo tableLogonInfo = myTable.LogOnInfo;
                                tableLogonInfo.ConnectionInfo = connectionInfo;
                                myTable.ApplyLogOnInfo(tableLogonInfo);
                            }
                            CrpRepDoc.RecordSelectionFormula = "{V_TptDocChallanRep.tSchChallanNo}='" + GeneralClass.repvar + "'";
                            if (GeneralClass.RepVoucName == "TptChallanVeh")
                                CrpRepDoc.RecordSelectionFormula = "{V_TptDocChallanRepVeh.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                            CrpRepDoc.ExportToDisk(ExportFormatType.PortableDocFormat, pdfsaver.FileName);
                            CrpRepDoc.Dispose();
                            MessageBox.Show("Pdf Created & Saved Successfully", "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            EnterKeyPressedForPrint = false;
                        }
                        break;

                    // Builds the PDF at a fixed TransportChallan.pdf in the startup folder, then
                    // mails it to the party's ledger email.
                    case "Email To Party":
                        CrystalDecisions.CrystalReports.Engine.ReportDocument CrpRepDoc1 = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                        string CrpPath1 = Application.StartupPath + "\\ChallanTpt.rpt";
                        CrpRepDoc1.Load(CrpPath1);
                        if (GeneralClass.RepVoucName == "TptChallanVeh")
                        {
                            CrpPath1 = Application.StartupPath + "\\ChallanTptVeh.rpt";
                            CrpRepDoc1.Load(CrpPath1);
                        }
                        CrystalDecisions.CrystalReports.Engine.Database CrpDatabase1 = CrpRepDoc1.Database;
                        CrystalDecisions.CrystalReports.Engine.Tables CrpTables1 = CrpDatabase1.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table myTable in CrpTables1)
                        {
                            TableLogOnInfo tableLogonInfo = myTable.LogOnInfo;
                            tableLogonInfo.ConnectionInfo = connectionInfo;
                            myTable.ApplyLogOnInfo(tableLogonInfo);
                        }
                        // Any earlier copy is deleted before the export writes the file again
                        // under the same name.
                        if (File.Exists(Path.Combine(Application.StartupPath + "/", "TransportChallan.pdf")))
                        {
                            File.Delete(Path.Combine(Application.StartupPath + "/", "TransportChallan.pdf"));
                        }
                        CrpRepDoc1.Refresh();
                        CrpRepDoc1.RecordSelectionFormula = "{V_TptDocChallanRep.tSchChallanNo}='" + GeneralClass.repvar + "'";
                        if (GeneralClass.RepVoucName == "TptChallanVeh")
                            CrpRepDoc1.RecordSelectionFormula = "{V_TptDocChallanRepVeh.tSchChallanNo}='" + GeneralClass.repvar + "' ";
                        CrpRepDoc1.ExportToDisk(ExportFormatType.PortableDocFormat, Application.StartupPath + "/TransportChallan.pdf");

                        MailMessage ms = null;
                        try
                        {
                            ms = new MailMessage();
                            ms.From = new MailAddress(GeneralClass.EmailIdSender);
                            // The party's email is looked up by the name in txtParty, with single
                            // quotes doubled for the SQL literal.
                            string pmail = GeneralClass.FindCode("Select Email from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ", "mLedger");
                            // The address must be non-blank and contain '@'; otherwise only a
                            // warning is shown and nothing is sent.
                            if (pmail.Trim() != "" && pmail.Contains("@"))
                            {
                                ms.To.Add(pmail);
                                ms.Subject = "Challan No. :" + GeneralClass.repvar;
                                ms.Body = "Dear Sir/Madam, \n\n Please find the attached Challan \n\n " + GeneralClass.CompNameMain;
                                // Host and port come from the settings, and the port text must
                                // convert to Int32. The message is sent over SSL using the
                                // sender's own credentials.
                                SmtpClient smtp = new SmtpClient(GeneralClass.EmailSmtpHost, Convert.ToInt32(GeneralClass.EmailSmtpPortNo));
                                smtp.Credentials = new NetworkCredential(GeneralClass.EmailIdSender, GeneralClass.EmailPassword);
                                smtp.EnableSsl = true;
                                ms.Attachments.Add(new Attachment(Application.StartupPath + "/TransportChallan.pdf"));
                                smtp.Send(ms);
                                MessageBox.Show("Challan has been sent to \n\n \t\t " + pmail, "DRATAVIO-Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                ms.Dispose();
                                smtp.Dispose();
                                EnterKeyPressedForPrint = false;
                            }
                            else
                                MessageBox.Show("Please Check Email ID of Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            // On any send failure the message is disposed, the print guard is
                            // reset and the exception text is shown.
                            if (ms != null)
                                ms.Dispose();
                            EnterKeyPressedForPrint = false;
                            MessageBox.Show(ex.Message);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Hides the print options panel.
        /// </summary>
        private void btnClosePnlPrint_Click(object sender, EventArgs e)
        {
            panelPrint.Visible = false;
        }

        /// <summary>
        /// Looks up the chosen TDS tax by name and keeps its code in TdsTaxCode. Single throws
        /// unless exactly one tax row has that name.
        /// </summary>
        private void cbTDS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTDS.SelectedIndex >= 0)
            {
                DataRow row = dtTdsTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTDS.Text).Single();
                decimal TdsPer = Convert.ToDecimal(row["TaxPer"]);
                TdsTaxCode = row["TaxCode"].ToString();
                // TDS is the percentage of the vehicle freight, rounded to two places. 2 percent
                // of 5000 gives 100.00.
                txtTDS.Text = Math.Round(TdsPer / 100 * Convert.ToDecimal(txtFreightVeh.Text), 2).ToString();
            }
        }

        /// <summary>
        /// Repeats the TDS calculation when focus leaves the combo, so typed text is handled too.
        /// SingleOrDefault gives null when no tax matches, and then TDS and TdsTaxCode stay as they
        /// were.
        /// </summary>
        private void cbTDS_Leave(object sender, EventArgs e)
        {
            DataRow row = dtTdsTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTDS.Text).SingleOrDefault();
            if (row == null)
                return;
            decimal TdsPer = Convert.ToDecimal(row["TaxPer"]);
            TdsTaxCode = row["TaxCode"].ToString();
            txtTDS.Text = Math.Round(TdsPer / 100 * Convert.ToDecimal(txtFreightVeh.Text), 2).ToString();
        }

        /// <summary>
        /// Enter goes to other charges when that box is shown and to the remarks otherwise. The key
        /// filter is the same digits-and-one-point rule as the other amount boxes.
        /// </summary>
        private void txtDoorDelvCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtOtherCharges.Visible)
                    txtOtherCharges.Focus();
                else
                    txtProdRemarks.Focus();
            }

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Enter goes to the remarks, with the same digits-and-one-point filter.
        /// </summary>
        private void txtOtherCharges_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtProdRemarks.Focus();

            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
                e.Handled = true;

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
        }

        /// <summary>
        /// Commission is worked out only when a base is chosen and the
        /// TptChallanRecdCommDetAfterSave setting is on.
        /// </summary>
        private void cbCommBaseOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCommBaseOn.SelectedIndex >= 0 && GeneralClass.TptChallanRecdCommDetAfterSave == true)
            {
                // A blank percentage counts as 0 so that Convert.ToDecimal does not throw.
                if (txtCommPer.Text.Trim() == "")
                    txtCommPer.Text = "0";
                // Base 0 takes the percentage of the To Pay total, and any other base takes it of
                // the total weight. At 4 percent, To Pay 2500 gives 100.00 and weight 1200 gives
                // 48.00.
                if (cbCommBaseOn.SelectedIndex == 0)
                    txtCommAmt.Text = Math.Round((Convert.ToDecimal(txtToPay.Text) * Convert.ToDecimal(txtCommPer.Text) / 100), 2).ToString();
                else
                    txtCommAmt.Text = Math.Round((Convert.ToDecimal(txtTotalWeight.Text) * Convert.ToDecimal(txtCommPer.Text) / 100), 2).ToString();
            }
        }

        /// <summary>
        /// Enter redoes the commission calculation from the box above, then moves on to the
        /// amount-effect combo.
        /// </summary>
        private void txtCommPer_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cbCommBaseOn.SelectedIndex >= 0 && GeneralClass.TptChallanRecdCommDetAfterSave == true)
                {
                    if (txtCommPer.Text.Trim() == "")
                        txtCommPer.Text = "0";
                    if (cbCommBaseOn.SelectedIndex == 0)
                        txtCommAmt.Text = Math.Round((Convert.ToDecimal(txtToPay.Text) * Convert.ToDecimal(txtCommPer.Text) / 100), 2).ToString();
                    else
                        txtCommAmt.Text = Math.Round((Convert.ToDecimal(txtTotalWeight.Text) * Convert.ToDecimal(txtCommPer.Text) / 100), 2).ToString();
                }

                // A blank amount becomes 0.00 so that the comparison below can convert it.
                if (txtCommAmt.Text.Trim() == "")
                    txtCommAmt.Text = "0.00";
                // A positive commission sets the amount effect to its second entry; zero leaves
                // the current choice.
                if (Convert.ToDecimal(txtCommAmt.Text) > 0)
                    cbAmtEffect.SelectedIndex = 1;
                cbAmtEffect.Focus();
            }
        }
        #endregion Button Click

        /// <summary>
        /// HelpCallFrom is set before the help form opens, marking which screen called it.
        /// </summary>
        private void linkLblHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ClassForLocVar.HelpCallFrom = "TptChallanIssue";
            frmHelp frm = new frmHelp();
            frm.MdiParent = this.MdiParent;
            frm.Show();
        }

        /// <summary>
        /// F7 sets AllLedgerSelect, Escape returns to the party box, and F2 opens the ledger form
        /// as an MDI child.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.F7)
                AllLedgerSelect = true;
            else if (e.KeyData == Keys.Escape)
                txtParty.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frm = new frmLedger();
                frm.MdiParent = this.MdiParent;
                frm.Show();
            }
        }

        /// <summary>
        /// Enter moves from the commission base to the percentage box.
        /// </summary>
        private void cbCommBaseOn_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
                txtCommPer.Focus();
        }

        /// <summary>
        /// Leaving the percentage box blank stores 0, so later conversions of it do not fail.
        /// </summary>
        private void txtCommPer_Leave(object sender, EventArgs e)
        {
            if (txtCommPer.Text.Trim() == "")
                txtCommPer.Text = "0";
        }

        /// <summary>
        /// Disposes the form's component container when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
