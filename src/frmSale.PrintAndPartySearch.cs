/*
 * Prints or previews a sale invoice or challan, and fills the party search grid and several lookup
 * combos on the sale form. PrintSale reads the target invoice from either the entry screen or the
 * list grid. It then records it and the wholesale/retail type in GeneralClass fields, and either
 * opens a report form, prompts for format, or sends a Crystal report straight to a printer. The
 * party search is a chain of handlers: typing in txtParty fills dgvPartyDetails, and entering a
 * row stores Pname and Pplace. Pressing Enter then copies those into the form and loads the
 * ledger's codes, last used tax and excise, and state. fillSeries proposes the next invoice or
 * challan number, and the fill methods cache master tables in form fields and bind combos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSale : Form, ICommon
    {
        private void PrintSale()
        {
            // The invoice number comes from the entry textbox when the list grid is hidden, and
            // otherwise from the first cell of the grid's current row; later steps read it from
            // GeneralClass.repvar.
            if (dgvList.Visible == false) GeneralClass.repvar = txtInvoice.Text;
            else GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();

            // When bundles are in use, a flag is raised if this invoice has at least one BUNDLE
            // row for the current company and financial year; this method only ever sets it to
            // true.
            if (GeneralClass.BundleReqrd == "True")
            {
                SQL = " Select SalInvoiceNo from tSaleBundleDetail Where SalInvoiceNo='" + GeneralClass.repvar.Replace("'", "''") + "' and sbBundleType='BUNDLE' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtBundle = GeneralClass.SelectionQuery(SQL);
                if (dtBundle != null && dtBundle.Rows.Count > 0)
                {
                    ClassForLocVar.BundlePrintForMsgBox = true;
                }
            }

            // These connection settings are only applied in the direct, non-thermal print path,
            // where they are pushed onto every table of the loaded report.
            ConnectionInfo ConInfo = new ConnectionInfo();

            ConInfo.ServerName = GeneralClass.ServerNameReport;
            ConInfo.DatabaseName = GeneralClass.DataBaseName;
            ConInfo.UserID = GeneralClass.DataBaseUser;
            ConInfo.Password = GeneralClass.DataBasePassword;

            // Cleared before the branches below so that paths which do not set "FG" leave it
            // empty, for example wholesale printing when no print detail prompt is required.
            GeneralClass.RepSaleInvoiceType = "";

            if (dgvList.Visible)
            {
                // In the list view the sale type is read from the grid's third column, where only
                // the exact text "WholeSale" counts as wholesale; any other value, including
                // blank, is treated as Retail.
                if (dgvList.CurrentRow.Cells[2].Value.ToString().Trim().Equals("WholeSale")) GeneralClass.SaleInvTypeWhsRtl = "WholeSale";
                else GeneralClass.SaleInvTypeWhsRtl = "Retail";
            }
            else
            {
                // On the entry screen, index 1 of the invoice type combo means wholesale and every
                // other index, including -1 for no selection, means retail.
                if (cbInvoiceType.SelectedIndex == 1) GeneralClass.SaleInvTypeWhsRtl = "WholeSale";
                else GeneralClass.SaleInvTypeWhsRtl = "Retail";
            }

            // With direct printing off, a report form is opened as a child of the same MDI parent.
            // No arguments are passed to it, so anything it needs about this sale must come from
            // shared state such as the GeneralClass fields set above.
            if (GeneralClass.DirectPrintReqrd == "False")
            {
                //STARTS----if DirectPrintReqrd is False
                if (cbSaTypeBCH.SelectedIndex == 0) //SaleType INVOICE
                {
                    // Retail invoices may open the print format panel rather than a report, while
                    // wholesale invoices and challans fall back to the shared message box.
                    if (GeneralClass.SaleInvTypeWhsRtl == "Retail")
                    {
                        if (GeneralClass.AskPrintDetailReqrd == "True")
                        {
                            // The report opens at once only for a fresh entry (StatusCheck false)
                            // on the entry screen; when reprinting from the list or editing, the
                            // user is asked first.
                            if (StatusCheck == false && dgvList.Visible == false)
                            {
                                GeneralClass.RepSaleInvoiceType = "FG";

                                RptSaleRetail RepSaleRetail = new RptSaleRetail();
                                RepSaleRetail.MdiParent = this.MdiParent;
                                RepSaleRetail.Show();
                            }
                            else
                            {
                                // The format panel is shown and its combo reset to the first
                                // format; the report is opened later from that panel, not from
                                // here.
                                panelPrint.Visible = true;

                                cbPrintFormat.Focus();
                                cbPrintFormat.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            GeneralClass.RepSaleInvoiceType = "FG";

                            RptSaleRetail RepSaleRetail = new RptSaleRetail();
                            RepSaleRetail.MdiParent = this.MdiParent;
                            RepSaleRetail.Show();
                        }
                    }
                    else // WholeSale
                    {
                        if (GeneralClass.AskPrintDetailReqrd == "True")
                        {
                            if (StatusCheck == false && dgvList.Visible == false)
                            {
                                GeneralClass.RepSaleInvoiceType = "FG";

                                RptSale RepSale = new RptSale();    // Whole Sale
                                RepSale.MdiParent = this.MdiParent;
                                RepSale.Show();
                            }
                            else
                            {
                                // The call type tells the shared message box which action its
                                // answer drives; the returned result is not used in this method.
                                ClassForLocVar.MessageBoxCallType = "Sale Bill Printing";
                                DialogResult dR = frmMessageBox.DisplayForm("PRINT SALE INVOICE !!! ");
                            }
                        }
                        else
                        {
                            // Unlike the prompted path, RepSaleInvoiceType is not set to "FG" here
                            // and stays empty from the reset above.
                            RptSale RepSale = new RptSale();    // Whole Sale
                            RepSale.MdiParent = this.MdiParent;
                            RepSale.Show();
                        }
                    }
                }
                else
                {
                    //CHALLAN
                    if (GeneralClass.AskPrintDetailReqrd == "True")
                    {
                        if (StatusCheck == false && dgvList.Visible == false)
                        {
                            GeneralClass.RepSaleInvoiceType = "FG";

                            // Challans use their own report form but follow the same prompt rule
                            // as invoices: direct open only for a fresh entry on the entry screen.
                            RptSaleChallan RepSaleChallan = new RptSaleChallan();
                            RepSaleChallan.MdiParent = this.MdiParent;
                            RepSaleChallan.Show();
                        }
                        else
                        {
                            ClassForLocVar.MessageBoxCallType = "Sale Bill Printing";
                            DialogResult dR = frmMessageBox.DisplayForm("PRINT SALE CHALLAN !!! ");
                        }
                    }
                    else
                    {
                        RptSaleChallan RepSaleChallan = new RptSaleChallan();
                        RepSaleChallan.MdiParent = this.MdiParent;
                        RepSaleChallan.Show();
                    }
                }
                //ENDS----if DirectPrintReqrd is False
            }
            else
            {
                //STARTS----if DirectPrintReqrd is True

                if (GeneralClass.SaleInvoicePrintingOnThermalPrinterReqrd == false)
                {
                    CrystalDecisions.CrystalReports.Engine.ReportDocument myReportDocument;


                    // The print dialog only picks the printer; if the user cancels, nothing is
                    // printed in this branch.
                    printDialog1.Document = printDocument1;
                    if (printDialog1.ShowDialog() == DialogResult.OK)
                    {
                        String PrinterName = printDocument1.PrinterSettings.PrinterName;

                        myReportDocument = new ReportDocument();
                        // The report layout file is chosen from GeneralClass paths by sale type,
                        // so wholesale and retail can use different designs.
                        if (GeneralClass.SaleInvTypeWhsRtl == "WholeSale") myReportDocument.Load(GeneralClass.SaleReportFileNameWHS);
                        else myReportDocument.Load(GeneralClass.SaleReportFileNameRetail);


                        myReportDocument.SetDatabaseLogon("sa", "<password>", GeneralClass.ServerNameReport, "DratavioData");


                        // Each table in the report gets the same connection info, so the report
                        // reads from the server and database configured in GeneralClass rather
                        // than from whatever was saved in the report file.
                        CrystalDecisions.CrystalReports.Engine.Database TMPdatabase = myReportDocument.Database;
                        CrystalDecisions.CrystalReports.Engine.Tables TMPtables = TMPdatabase.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table TMPtable in TMPtables)
                        {
                            CrystalDecisions.Shared.TableLogOnInfo TMPtableLogOnInfo;
                            TMPtableLogOnInfo = TMPtable.LogOnInfo;
                            TMPtableLogOnInfo.ConnectionInfo = ConInfo;
                            TMPtable.ApplyLogOnInfo(TMPtableLogOnInfo);
                        }


                        // The record filter picks the single invoice in the view that matches the
                        // company tax type: V_SaleRepProd for "PROD", V_SalRep otherwise. Quotes
                        // in the number are doubled so the formula string stays valid.
                        if (GeneralClass.CompTaxType == "PROD") myReportDocument.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                        else myReportDocument.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";

                        myReportDocument.PrintOptions.PrinterName = PrinterName;
                        // One collated copy is sent to the printer chosen in the dialog; the
                        // document is then closed and disposed to release the loaded report.
                        myReportDocument.PrintToPrinter(1, true, 0, 0);
                        myReportDocument.Close();
                        myReportDocument.Dispose();
                    }
                }
                else
                {
                    // Thermal printing does not log the report on to the database; it queries the
                    // same view itself and hands the rows to the report as its data source.
                    if (GeneralClass.CompTaxType == "PROD") SQL = " Select * from V_SaleRepProd Where SalInvoiceNo = '" + GeneralClass.repvar.Replace("'", "''") + "' ";
                    else SQL = " Select * from V_SalRep Where SalInvoiceNo = '" + GeneralClass.repvar.Replace("'", "''") + "' ";
                    DataTable dt = SelectionQuery(SQL);
                    CrystalDecisions.CrystalReports.Engine.ReportDocument myReportDocument = new ReportDocument();

                    // The ReportDocument created on the line above is replaced by a SaleRetail
                    // report, so thermal printing always uses that layout whatever the sale type.
                    myReportDocument = new SaleRetail();
                    myReportDocument.SetDataSource(dt);
                    try
                    {
                        // A new PrintDocument starts with the system default printer, so thermal
                        // output goes there without a dialog; any printing error is shown in full
                        // in a message box.
                        PrintDocument print = new PrintDocument();
                        myReportDocument.PrintOptions.PrinterName = print.PrinterSettings.PrinterName;
                        myReportDocument.PrintToPrinter(1, true, 0, 0);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                }
                //ENDS----if DirectPrintReqrd is True
            }

            // The print counter on tSale is raised only for invoices, not challans. It runs after
            // every branch above, including a cancelled print dialog or a path that only opened
            // the format panel or message box.
            if (cbSaTypeBCH.SelectedIndex == 0) // i.e if SaleTyoe is INVOICE
            {
                if (dgvList.Visible == false)
                {
                    // The invoice is matched by number, company and financial year, so the same
                    // number in another year or company is not touched.
                    SQL = " Update tSale set SalPrintNo=SalPrintNo+1 Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
                else
                {
                    SQL = " Update tSale set SalPrintNo=SalPrintNo+1 Where SalInvoiceNo='" + dgvList.CurrentRow.Cells[0].Value.ToString().Trim().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    GeneralClass.InsUpDeleCall(SQL);
                }
            }
        }

        /// <summary>
        /// Rebuilds the party lookup grid on every keystroke from the ledger movement table, one
        /// row per active party with its running balance.
        /// </summary>
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // By default the typed text matches from the start of the name ("abc%"); the
                // second search style matches it anywhere ("%abc%").
                String Party = txtParty.Text.Replace("'", "''") + "%";
                if (PartySearchingStyle2) Party = "%" + txtParty.Text.Replace("'", "''") + "%";

                // Unless all ledgers are allowed, only parties in the Sundry Debtors group are
                // listed. When joint masters are enabled, the list is also limited to the current
                // company.
                if (AllLedgerSelect == false)
                {
                    // Balance is (sales + debits) − (purchases + credits). The unnamed CASE column
                    // turns it into display text: sales 1000, debit 200, purchases 700, credit 100
                    // gives 400 → "400 Dr", while −150 becomes "150 Cr". Zero falls to the ELSE
                    // branch and shows as "0 Cr".
                    if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,GSTNo,CASE " +
                            " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'" +
                            " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType " +
                            " from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas Where GroupName='Sundry Debtors') and " +
                            " Party like '" + Party + "' and LdgStatus='Active' Group By Party, Place, District, PLLdgCode, Address, Mobile, GSTNo , LdgGstType Order by Party ";
                    else SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,GSTNo,CASE " +
                            " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'" +
                            " ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType " +
                            " from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas where GroupName='Sundry Debtors') and " +
                            " V_ParMas.CompId='" + GeneralClass.CompID + "' and Party like '" + Party + "' and LdgStatus='Active'  Group by Party, Place, District, PLLdgCode, Address, Mobile, GSTNo , LdgGstType Order by Party ";
                }
                else
                {
                    if (GeneralClass.JointMastersReqrd == "False") SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,GSTNo,CASE " +
                                " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'" +
                                " ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType " +
                                " from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where Party like '" + Party + "' and LdgStatus='Active'  group by Party,Place,District,PLLdgCode,Address,Mobile,GSTNo , LdgGstType Order by Party";
                    else SQL = " Select Party,Place,District,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,GSTNo,CASE " +
                                " WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr'" +
                                " ELSE  cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END , LdgGstType " +
                                " from tPartyLedger  join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode where V_ParMas.CompId='" + GeneralClass.CompID + "' and  Party like '" + Party + "' and LdgStatus='Active'  Group by Party, Place, District, PLLdgCode, Address, Mobile, GSTNo, LdgGstType Order by Party";
                }

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // Resulting columns: 0 Party, 1 Place, 2 District, 3 Balance, 4 PlLdgCode, 5
                // Address, 6 Mobile, 7 GSTNo, 8 the Dr/Cr text, 9 LdgGstType. The width,
                // visibility and cell indexes below depend on this order.
                if (dt.Rows.Count > 0)
                {
                    DataRow newrow = dt.NewRow();

                    // An empty row is appended after the results. Its cells hold DBNull, which
                    // converts to empty text when the row-enter handler reads it.
                    dt.Rows.InsertAt(newrow, dt.Rows.Count);

                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                    dgvPartyDetails.Columns[0].Width = 540;
                    dgvPartyDetails.Columns[1].Width = 131;
                    dgvPartyDetails.Columns[3].Visible = false;
                    dgvPartyDetails.Columns[4].Visible = false;
                    dgvPartyDetails.Columns[5].Visible = false;
                    dgvPartyDetails.Columns[6].Visible = false;
                    dgvPartyDetails.Columns[7].Visible = false;
                    // The Dr/Cr column has no alias in the query, so it is given a header here;
                    // columns 3 to 7 are hidden and only name, place, district and the Dr/Cr text
                    // stay visible.
                    dgvPartyDetails.Columns[8].HeaderText = "Balance";
                    dgvPartyDetails.Columns[8].Width = 121;
                    dgvPartyDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                }
                else
                {
                    // With no matches the panel and the details box are cleared. Any exception in
                    // the search is swallowed, leaving the grid as it was.
                    pnlLedger.Visible = false;
                    rtbPartyDetails.Text = "";
                }
            }
            catch (Exception) { }

        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter takes the name and place stored by the row-enter handler, not the typed
                // text, so the highlighted grid row decides which party is chosen.
                txtParty.Text = Pname;
                txtPlace.Text = Pplace;

                // The ledger is found by exact party name and only the first matching row is used.
                // If none matches, the code, due days and tax fields keep their previous values.
                SQL = " Select LdgCode, CrDays, CalcType, SttCode, LdgGstType, GSTNo from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {
                    CodeParty = dt.Rows[0][0].ToString();
                    txtDueDays.Text = dt.Rows[0][1].ToString();
                    CalcuType = dt.Rows[0][2].ToString();
                    lblGstType.Text = dt.Rows[0]["LdgGstType"].ToString();
                    LedgerGstType = dt.Rows[0]["LdgGstType"].ToString();

                    try
                    {
                        // Defaults the tax combo to the tax of this party's most recent sale; a
                        // party with no earlier sale makes Rows[0] throw, which is caught and
                        // leaves the combo unchanged.
                        SQL = " Select TaxName from tSale Join mTax on tSale.SalTaxCode=mTax.TaxCode Where SalLdgCode='" + CodeParty + "' Order By SalInvoiceDate Desc ";
                        cbTax.Text = GeneralClass.SelectionQuery(SQL).Rows[0][0].ToString();
                    }
                    catch (Exception) { }

                    try
                    {
                        // Same rule as above for the excise combo: latest sale's excise name, or
                        // unchanged when there is none.
                        SQL = " Select ExciseName from tSale Join mExcise  on tSale.SalExcCode=mExcise.ExcCode Where SalLdgCode='" + CodeParty + "' Order By SalInvoiceDate Desc ";
                        cbExcise.Text = GeneralClass.SelectionQuery(SQL).Rows[0][0].ToString();
                    }
                    catch (Exception) { }

                    CreditFollowUp();

                    try
                    {
                        // The ledger's state code is turned into a state number for later use; a
                        // blank or unknown state makes the conversion fail and shows the warning
                        // instead.
                        int SttNo = Convert.ToInt32(GeneralClass.FindCode("Select SttNo from mState Where SttCode='" + dt.Rows[0]["SttCode"].ToString() + "' ", "mState"));
                        StateNo = SttNo;
                    }
                    catch (Exception) { MessageBox.Show("State Not Selected In Ledger", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Information); }

                    if (GeneralClass.TinCheckReqrd == "True")
                    {
                        string Tin = dt.Rows[0]["GSTNo"].ToString();
                        // Only warns about a missing GST number; the party is still accepted.
                        if (Tin.Trim().CompareTo("") == 0) MessageBox.Show("GSTNo No. Not Available of Selected Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    

                    if (GeneralClass.SezSupplyReqrd)
                    {
                        SQL = " Select LdgSezApplicable from mLedger2 Where LdgCode='" + CodeParty + "' ";
                        DataTable dtLdg2 = GeneralClass.SelectionQuery(SQL);
                        // The SEZ flag is updated only when a mLedger2 row exists, so otherwise it
                        // keeps its earlier value.
                        if (dtLdg2 != null && dtLdg2.Rows.Count > 0) SezAppliedOnSelectedLedger = Convert.ToBoolean(dtLdg2.Rows[0]["LdgSezApplicable"]);
                    }
                }

                // Focus moves to cbMR when it is shown, otherwise to the company combo, which is
                // also reset to its first entry.
                if (cbMR.Visible == false)
                {
                    cbCompany.Focus();
                    cbCompany.SelectedIndex = 0;
                }
                else cbMR.Focus();

                // Pending challans or orders are checked only for a fresh entry, and the lookup
                // panel is hidden in every case.
                if (StatusCheck == false) CheckPendingChallanOrOrder();
                pnlLedger.Visible = false;
            }
        }

        private void dgvPartyDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

            // Keeps the index of the grid row holding the current cell for use by other handlers
            // of the form.
            RowNoforDgvParty = e.RowIndex;
        }

        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Header events can report row index -1, so only real rows update the stored party.
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();

                rtbPartyDetails.Text = "";
                // Builds the details box from hidden columns: address on line one, place and
                // district on line two, then mobile, GST number and GST type (indexes 5, 1, 2, 6,
                // 7, 9 of the search query).
                rtbPartyDetails.Text = (rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value) + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " +
                    dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + " , \t GST No. : " +
                    dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value + " , \t TYPE : " +
                    dgvPartyDetails.Rows[e.RowIndex].Cells[9].Value;

                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                lblLedgTin.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[7].Value.ToString();
            }
        }

        private void fillSeries()
        {
            try
            {
                String SQL;

                // The series settings (prefix, suffix, digit, starting, preview) are read for
                // invoices or challans by the sale type combo, scoped to company and financial
                // year.
                if (cbSaTypeBCH.SelectedIndex == 0) SQL = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                else SQL = "Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Challan' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                DataTable dt = new DataTable();
                dt = SelectionQuery(SQL);
                // The next serial is the highest existing serial plus one, for example 41 gives
                // 42. With no rows, MAX returns a single row holding NULL.
                if (cbSaTypeBCH.SelectedIndex == 0) SQL = "Select max(SalSno)+1 as maxid from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                else SQL = "Select max(SchSno)+1 as maxid from tSaleChallan where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";

                DataTable dt1 = new DataTable();
                dt1 = SelectionQuery(SQL);
                // For the first document of the year the serial falls back to the series' starting
                // number, written into the same cell so the formatting step below sees a number.
                if (dt1.Rows[0][0] is System.DBNull)
                {
                    if (cbSaTypeBCH.SelectedIndex == 0) SQL = "Select starting from mSeries where Type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    else SQL = "Select starting from mSeries where Type='Sale Challan' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    string starting = GeneralClass.FindCode(SQL, "mSeries");
                    dt1.Rows[0][0] = Convert.ToInt32(starting);
                }

                if (dt1.Rows[0][0] is System.DBNull)
                {
                    if (dt1.Rows.Count > 0)
                    {
                        txtInvoice.Text = dt1.Rows[0][4].ToString();
                        txtSno.Text = dt1.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // The invoice text is built from the first series row's prefix, suffix and
                    // digit columns plus the serial. If no series row exists, dt.Rows[0] throws
                    // and the catch below reports the missing series.
                    txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(dt1.Rows[0][0]));
                    txtSno.Text = dt1.Rows[0][0].ToString();
                }

                lblBillSeries.Visible = false;
                cbBillSeries.Visible = false;

            }
            catch (Exception)
            {
                // Any failure, including a missing series or a non-numeric starting value, clears
                // the invoice number and points the user to the series setup screen.
                txtInvoice.Text = "";
                MessageBox.Show("Series Not Created \n\n Make from Admin >> Series ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False") SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMas Where GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            else SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + GeneralClass.CompID + "' and GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE','SUNDRY CREDITORS','SUNDRY DEBTORS') Order By Party";
            // dtLedgers keeps the ledgers outside the bank, cash, tax, sales, purchase, creditor
            // and debtor groups for the charge combos, limited to the current company when joint
            // masters are on.
            dtLedgers = GeneralClass.SelectionQuery(SQL);

            // Each charge combo gets its own copy of the names. Controls bound to the same list
            // share one currency manager in WinForms, so a shared list would make their selections
            // move together.
            List<String> Freights = (from DataRow dRow in dtLedgers.AsEnumerable() select dRow["Party"].ToString()).ToList();
            List<String> Others = (from DataRow dRow in dtLedgers.AsEnumerable() select dRow["Party"].ToString()).ToList();
            List<String> Miscellaneous = (from DataRow dRow in dtLedgers.AsEnumerable() select dRow["Party"].ToString()).ToList();
            List<String> Extra = (from DataRow dRow in dtLedgers.AsEnumerable() select dRow["Party"].ToString()).ToList();
            List<String> OtherCharges = (from DataRow dRow in dtLedgers.AsEnumerable() select dRow["Party"].ToString()).ToList();

            cbFreight.DataSource = Freights;
            cbOther.DataSource = Others;
            cbMisc.DataSource = Miscellaneous;
            cbExtra.DataSource = Extra;
            cbOtherCharges.DataSource = OtherCharges;

            // Clearing the text after binding stops every combo from showing the first ledger as
            // an automatic selection.
            cbFreight.Text = null;
            cbOther.Text = null;
            cbMisc.Text = null;
            cbExtra.Text = null;
            cbOtherCharges.Text = null;

            // The delivery list uses a wider filter that keeps creditors and debtors, so a party
            // can also be chosen as a delivery ledger.
            if (GeneralClass.JointMastersReqrd == "False") SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMas Where GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE') Order By Party";
            else SQL = "Select Party, LdgCode, BalanceType, CrDays from V_ParMAs Where CompId='" + GeneralClass.CompID + "' and GroupName Not IN ('BANK ACCOUNTS','CASH-IN-HAND','DUTIES & TAXES','SALES','PURCHASE') Order By Party";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            List<String> Deliverys = (from DataRow dRow in dt.AsEnumerable() select dRow["Party"].ToString()).ToList();

            cbDelivery.DataSource = Deliverys;
            cbDelivery.Text = null;
        }

        private void fillAllLedgers()
        {
            // Caches every ledger with its credit, discount, rate and transporter settings in
            // dtAllLedgers, scoped to the company only when joint masters are on; no combo is
            // bound here.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Order By Party ";
            else SQL = " Select LdgCode, Party, BalanceType, CreditBills, FollowUp, CrLimit, Tin, DLNo, BillDiscPer, CrDays, CalcType, Transporter, SaleRate  from V_Led Where CompID='" + GeneralClass.CompID + "' Order By Party ";

            dtAllLedgers = GeneralClass.SelectionQuery(SQL);
        }

        private void fillTransporter()
        {
            // Transporters are read without a company filter; dtTransporter keeps the codes next
            // to the names bound to the combo.
            SQL = " Select Transporter, TptCode from mTransporter Order by Transporter";
            dtTransporter = SelectionQuery(SQL);

            List<string> Transporters = (from DataRow d in dtTransporter.AsEnumerable() select d["Transporter"].ToString()).ToList();

            cbTransporter.DataSource = Transporters;
            cbTransporter.Text = null;
        }

        private void fillTcsTax()
        {
            // Only TCS-type taxes are loaded, ordered by percentage, with their SGST, CGST, IGST
            // and cess rates and account codes.
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='TCS' Order by  TaxPer ";
            else SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax, TaxPerSgst as SGST, TaxPerCgst as CGST, TaxPerIgst as IGST,  CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, TaxPerCess, CessTaxCode from mTax where TaxType='TCS' and CompId='" + GeneralClass.CompID + "' Order by  TaxPer ";
            dtTcsTaxMas = SelectionQuery(SQL);
            cbTCS.Items.Clear();
            // Combo items are added in table row order, so item index i lines up with row i of
            // dtTcsTaxMas.
            for (int i = 0; i < dtTcsTaxMas.Rows.Count; i++)
            {
                cbTCS.Items.Add(dtTcsTaxMas.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
    }
}
