/*
 * Fills the sale counter's lookup controls and invoice list from the database, and keeps in-memory
 * tax and excise totals in step with the item grid dgv1. The fill methods run queries through
 * GeneralClass.SelectionQuery and load the results into combo boxes or grids; most of them filter
 * by GeneralClass.CompID, and some also by FnYrCode. fillTax and fillExcise build the Taxes and
 * Excises arrays, one slot per master row, with running totals held as strings. TaxDetails,
 * ExciseDetails and the two remove methods add to or subtract from those totals for the dgv1 row
 * held in rownotax or rownoexc. PrintSale takes the invoice number from txtInvoice when the list
 * grid is hidden, or else from the list's current row. It passes that number to the reports
 * through GeneralClass.repvar and then increments the invoice's print counter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.Drawing.Printing;



namespace DRATAVIO
{
    public partial class frmSaleCounterNew : Form, ICommon
    {
        /// <summary>
        /// Loads the invoice list for the current company and financial year, newest invoice number
        /// first, and then rewrites some cells for display.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            // The query's column order fixes the cell indexes used below: 0 invoice no, 2 sale
            // type, 3 pay type, 4 party, 6 the cash party name, 7 modify count, 8 print count. The
            // two counts are returned as text.
            SQL = " Select SalInvoiceNo, SalInvoiceDate, SalSaleType, SalPayType, Party, SalGrandTotal, SalCashPName, Convert(varchar(3),SalModifyNo) as Modified, Convert(varchar(3),SalPrintNo) as Prints from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode Where tSale.CompId='" + GeneralClass.CompID + "'  and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SalInvoiceNo desc ";
            DataTable dtGrid = GeneralClass.SelectionQuery(SQL);

            // The grid is bound directly to the table, so dgvList row i and dtGrid row i refer to
            // the same invoice in the loop below.
            dgvList.DataSource = dtGrid;
            // The names of the three ledgers used for counter sales are looked up once here. Each
            // grid row is compared against them.
            string CashSaleLedName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='"+GeneralClass.CashSaleLedgerCode+"' ", "mLedger");
            string CardSaleLedName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ", "mLedger");
            string PaytmSaleLedName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.PaytmSaleLedgerCode + "' ", "mLedger");
            if (dtGrid.Rows.Count > 0)
            {
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // For a counter sale, the generic ledger name is replaced by the name typed at
                    // the counter, when one was stored. The ledger and the pay type must both
                    // match. For example, a row with pay type "Cash" and the cash-sale ledger's
                    // name shows its SalCashPName instead. A row with the same ledger but pay type
                    // "Card" is left unchanged.
                    if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(CashSaleLedName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Cash") == 0)
                    {
                        if (dtGrid.Rows[i][6].ToString().Trim() != "")
                            dgvList.Rows[i].Cells[4].Value = dtGrid.Rows[i][6].ToString();
                    }
                    else if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(CardSaleLedName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Card") == 0)
                    {
                        if (dtGrid.Rows[i][6].ToString().Trim() != "")
                            dgvList.Rows[i].Cells[4].Value = dtGrid.Rows[i][6].ToString();
                    }
                    else if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(PaytmSaleLedName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Paytm") == 0)
                    {
                        if (dtGrid.Rows[i][6].ToString().Trim() != "")
                            dgvList.Rows[i].Cells[4].Value = dtGrid.Rows[i][6].ToString();
                    }
                    // A count of zero is shown as "X". For example, an invoice never printed shows
                    // "X" in the Prints column, and one printed twice shows "2".
                    if (Convert.ToInt32(dgvList.Rows[i].Cells[7].Value) == 0)
                        dgvList.Rows[i].Cells[7].Value = "X";
                    if (Convert.ToInt32(dgvList.Rows[i].Cells[8].Value) == 0)
                        dgvList.Rows[i].Cells[8].Value = "X";

                    // Cancelled invoices are marked by painting the whole row red with white text.
                    if (dgvList.Rows[i].Cells[2].Value.ToString().Trim().CompareTo("CANCEL") == 0)
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = System.Drawing.Color.White;
                    }
                }
            }
            // Header texts and widths are set after binding, because binding creates the columns
            // with the query's column names. Column 6 only feeds the name substitution above, so
            // it is hidden.
            dgvList.Columns[0].HeaderText = "Invoice No.";
            dgvList.Columns[0].Width = 98;
            dgvList.Columns[1].HeaderText = "Inv. Date";
            dgvList.Columns[1].Width = 85;
            dgvList.Columns[2].HeaderText = "Sale Type";
            dgvList.Columns[2].Width = 80;
            dgvList.Columns[3].HeaderText = "Payment";
            dgvList.Columns[3].Width = 70;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 391;
            dgvList.Columns[5].HeaderText = "Bill Amount";
            dgvList.Columns[5].Width = 100;
            dgvList.Columns[7].Width = 70;
            dgvList.Columns[8].Width = 70;
            dgvList.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns[6].Visible = false;

        }
        #region ICommon Members

        /// <summary>
        /// This ICommon member has an empty body, so calling SHOW on this form does nothing.
        /// </summary>
        public void SHOW()
        {



        }
      

        public   void PRINT()
        {
            // PRINT is the ICommon entry point. It goes through PrintSale, which also increments
            // the invoice's print counter, unless the list shows no current row.
            if (dgvList.Visible && dgvList.CurrentRow == null)
                return;
            PrintSale();
        }
        
       
        #endregion
        
        /// <summary>
        /// Prints or previews one invoice. Which path runs depends on company settings, and every
        /// path ends by incrementing SalPrintNo for that invoice. The counter update runs even when
        /// the print dialog is cancelled or only a preview form or the format panel is opened.
        /// </summary>
        private void PrintSale()
        {
            // These logon details are applied to every table of the Crystal report in the
            // direct-print branch. The other branches leave the connection to the forms they open.
            ConnectionInfo cInfo = new ConnectionInfo();
            cInfo.ServerName = GeneralClass.ServerNameReport;
            cInfo.DatabaseName = GeneralClass.DataBaseName;
            cInfo.UserID = GeneralClass.DataBaseUser;
            cInfo.Password = GeneralClass.DataBasePassword;
            // The report type is cleared first, so a value of "FG" left by an earlier print does
            // not carry into the format-panel path or the direct-print path.
            GeneralClass.RepSaleInvoiceType = "";
            
            // Woolen companies that ask for print details go through this branch. When the list is
            // hidden (entry mode) the invoice comes from txtInvoice; otherwise it comes from the
            // selected list row.
            if (GeneralClass.CompSubType == "Woolen" && GeneralClass.AskPrintDetailReqrd == "True")
            {
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                // Only when StatusCheck is false in entry mode is RptSale opened straight away. In
                // every other case the format panel is shown and the first format is preselected,
                // so the user chooses before printing.
                if (StatusCheck == false && dgvList.Visible==false)
                {
                    GeneralClass.RepSaleInvoiceType = "FG";
                    RptSale RepSale = new RptSale();
                    RepSale.MdiParent = MdiParent;
                    RepSale.Show();
                }
                else
                {
                    panelPrint.Visible = true;
                    cbPrintFormat.Focus();
                    cbPrintFormat.SelectedIndex = 0;
                }
            }
            else if (GeneralClass.DirectPrintReqrd == "False")
            {
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                GeneralClass.RepSaleInvoiceType = "FG";
                RptSaleRetail RepSale = new RptSaleRetail();
                RepSale.MdiParent = MdiParent;
                RepSale.Show();

            }
            else
            {
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                printDialog1.Document = printDocument1;
                // Nothing is printed unless the user confirms the dialog. The chosen printer name
                // is then copied onto the report.
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    string printerName = printDocument1.PrinterSettings.PrinterName;
                    // Single quotes are doubled so the invoice number can sit inside the quoted
                    // string literal of the Crystal selection formula.
                    string formulaInvoiceNo = GeneralClass.repvar.Replace("'", "''");

                    ReportDocument crystalReport = new ReportDocument();

                    string strPath = Application.StartupPath + "\\SaleRetail.rpt";
                    // The report is loaded from the startup folder held in strPath.
                    crystalReport.Load(strPath);

                    Database oDB;
                    Tables oTables;
                    oDB = crystalReport.Database;
                    oTables = oDB.Tables;
                    // Each table in the report gets the same connection details, so the report
                    // reads from the database configured for the application.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table oTable in oTables)
                    {
                        TableLogOnInfo oTableLoginfo = oTable.LogOnInfo;

                        oTableLoginfo.ConnectionInfo = cInfo;
                        oTable.ApplyLogOnInfo(oTableLoginfo);
                    }

                    // The view that the selection formula filters on depends on the company's tax
                    // type: "PROD" uses V_SaleRepProd and any other value uses V_SalRep.
                    if (GeneralClass.CompTaxType == "PROD")
                        crystalReport.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + formulaInvoiceNo + "' ";
                    else
                        crystalReport.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + formulaInvoiceNo + "' ";

                    crystalReport.PrintOptions.PrinterName = printerName;
                    // The copy count comes from settings and copies are collated. Start and end
                    // page 0 print every page.
                    crystalReport.PrintToPrinter((int)GeneralClass.NoOfPagesPrintSaleCounterOnBillingPrinter, true, 0, 0);

                    // The optional token slip reuses the same ReportDocument. Loading a new .rpt
                    // file replaces the tables, so logon details and the selection formula have to
                    // be applied again before printing.
                    if (GeneralClass.TokenPrintAfterCounterInvoiceReqrd)
                    {
                        strPath = Application.StartupPath + "\\SaleRetailToken.rpt";
                        crystalReport.Load(strPath);

                        oDB = crystalReport.Database;
                        oTables = oDB.Tables;
                        foreach (CrystalDecisions.CrystalReports.Engine.Table oTable in oTables)
                        {
                            TableLogOnInfo oTableLoginfo = oTable.LogOnInfo;

                            oTableLoginfo.ConnectionInfo = cInfo;
                            oTable.ApplyLogOnInfo(oTableLoginfo);
                        }

                        if (GeneralClass.CompTaxType == "PROD")
                            crystalReport.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + formulaInvoiceNo + "' ";
                        else
                            crystalReport.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + formulaInvoiceNo + "' ";

                        crystalReport.PrintOptions.PrinterName = printerName;
                        crystalReport.PrintToPrinter((int)GeneralClass.NoOfPagesPrintSaleCounterOnBillingPrinter, true, 0, 0);
                    }
                    crystalReport.Close();
                    crystalReport.Dispose();
                }

            }

            // The invoice used for the counter follows the same rule as above: txtInvoice in entry
            // mode, or the current list row otherwise.
            if (dgvList.Visible == false)
            {
                SQL = " Update tSale set SalPrintNo=SalPrintNo+1 Where SalInvoiceNo='" + txtInvoice.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
            else
            {
                SQL = " Update tSale set SalPrintNo=SalPrintNo+1 Where SalInvoiceNo='" + dgvList.CurrentRow.Cells[0].Value.ToString().Trim().Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
        }
        /// <summary>
        /// Store names go into both combos in the same order as dtStores, so a combo's
        /// SelectedIndex is also the dtStores row that holds that store's StorCode.
        /// </summary>
        private void fillStore()
        {
            SQL = " Select Store, StorCode from mStore ";
            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStoreSelection.Items.Clear();
            cbStore.Items.Clear();
            for (int i = 0; i < dtStores.Rows.Count; i++)
            {
                cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// Removes every row except the last one in the item, tax and excise grids. Rows are
        /// removed from the highest index down, so removing one does not shift the indexes still to
        /// be removed. The last row is kept because, when the grid allows adding rows, it is the
        /// uncommitted new row, which cannot be removed.
        /// </summary>
        private void ClearGrid()
        {
            if (dgv1.Rows.Count > 1)
            {
                for (int i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }

            if (dgvTaxDetails.Rows.Count > 1)
            {
                for (int i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.RemoveAt(i);
                }
            }

            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (int i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.RemoveAt(i);
                }
            }
        }
     
        /// <summary>
        /// Applies layout that depends on the company type. The pay type resets to its first entry
        /// and the cash party is cleared before the type-specific changes.
        /// </summary>
        private void ControlSettings()
        {
            lblExcise.Text = GeneralClass.ExciseHeading;
            cbPayType.SelectedIndex = 0;
            cbCashParty.Text = "";

            switch (GeneralClass.CompType)
            {
                // "WRB" and "GEN" get the same layout: column 4 takes the batch heading from
                // settings, and columns 5 and 6 are hidden.
                case "WRB":
                    dgv1.Columns[4].Width = 187;
                    dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns[5].Visible = false;
                    dgv1.Columns[6].Visible = false;
                    dgv1.Columns[8].Width = 52;
                    break;
                case "GEN":
                    dgv1.Columns[4].Width = 187;
                    dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns[5].Visible = false;
                    dgv1.Columns[6].Visible = false;
                    dgv1.Columns[8].Width = 52;
                    break;
                // For "RTL", the pay type is fixed at its first entry and cannot be changed, the
                // party label is hidden, and focus starts on the invoice date.
                case "RTL":
                    cbPayType.SelectedIndex = 0;
                    cbPayType.Enabled = false;
                    lblParty.Visible = false;
                    dtpInvoiceDate.Focus();
                    break;
             
            }

            // For Woolen companies, the cash party can only be picked from the list, not typed.
            if (GeneralClass.CompSubType == "Woolen")
            {
                cbCashParty.DropDownStyle=ComboBoxStyle.DropDownList;
            }
        }
        /// <summary>
        /// Proposes the next invoice number. The serial is one more than the highest SalSno for
        /// this company and year, and the text comes from GeneralClass.makeSeries using the series'
        /// prefix, suffix and digit settings.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                // MAX over no rows returns NULL, so the first invoice of a year comes back as
                // DBNull here.
                SQL = " Select max(SalSno)+1 as maxid from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dt1 = GeneralClass.SelectionQuery(SQL);

                // With no invoices yet, the series' Starting value is used as the serial. For
                // example, with Starting "1", the first invoice gets serial 1. A value that is not
                // numeric throws, and the catch below reports it.
                if (dt1.Rows[0][0] is DBNull)
                {
                    string startingNo = GeneralClass.FindCode("Select starting from mSeries where Type='Sale Invoice' and CompId='"+GeneralClass.CompID+"' and FnYrCode='"+GeneralClass.FnYrCode+"' ", "mSeries");
                    dt1.Rows[0][0] = Convert.ToInt32(startingNo);
                }
                if (dt1.Rows[0][0] is DBNull)
                {
                    if (dt1.Rows.Count > 0)
                    {
                        txtInvoice.Text = dt1.Rows[0][4].ToString();
                        txtSno.Text = dt1.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // The series row and the serial are combined here. If no 'Sale Invoice' series
                    // row exists, dt.Rows[0] throws and the catch below reports the error.
                    txtInvoice.Text = GeneralClass.makeSeries(dt.Rows[0][0].ToString(), dt.Rows[0][1].ToString(), dt.Rows[0][2].ToString(), Convert.ToInt32(dt1.Rows[0][0]));
                    txtSno.Text = dt1.Rows[0][0].ToString();
                }
            }
            catch (Exception err)
            {
                // Any failure while building the number is reported as a series problem, and the
                // invoice and serial boxes keep their previous text.
                MessageBox.Show("Check Series \n" + err.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fills the freight combo with ledger names. When JointMastersReqrd is "False", ledgers of
        /// all companies are listed; otherwise only those of the current company.
        /// </summary>
        private void fillLedger()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party from mLedger Order By Party";
            else
                SQL = "Select Party from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            cbFreight.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cbFreight.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        /// <summary>
        /// Loads the sales tax masters and resets the per-tax totals. Calling it again clears any
        /// totals already gathered.
        /// </summary>
        private void fillTax()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";
            dtTaxMasters = GeneralClass.SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
            {
                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
             }
             NoOfTaxes = dtTaxMasters.Rows.Count;
             // There is one slot per tax, in the same order as the combo. Column 0 holds the name;
             // columns 1, 2 and 3 hold running totals as text, all starting at "0". TaxDetails
             // fills columns 1, 2 and 3 from dgv1 cells 21 and 14 and the DcCessAmt cell.
             Taxes = new string[NoOfTaxes, 4];
             for (int i = 0; i < NoOfTaxes; i++)
             {
                 Taxes[i, 0] = cbTax.Items[i].ToString();
                 Taxes[i, 1] = "0";
                 Taxes[i, 2] = "0";
                 Taxes[i, 3] = "0";
             }

           
        }
        /// <summary>
        /// Updates the totals of the tax selected in cbProductTax. rownotax must already point at
        /// the dgv1 row just entered.
        /// </summary>
        private void TaxDetails()
        {
            float SumOfValues=0;
            float SumOfTaxs=0;
            float SumOfCess = 0;
           
                int i = 0;
                for (i = 0; i < NoOfTaxes; i++)
                {
                    // The tax whose name equals the selected name matches. The first match ends
                    // the search.
                    if (Taxes[i, 0].Equals(cbProductTax.Text.Trim()))
                    {
                        Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                        Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                        Taxes[i, 3] = (Convert.ToSingle(Taxes[i, 3]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();
    
                        // The matching slot is then recounted from all committed dgv1 rows whose
                        // DcTax equals the tax name. The last grid row is skipped. For example,
                        // two rows under the same tax with values 100 and 200 and taxes 5 and 10
                        // leave the slot at "300" and "15".
                        for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                        {
                            if (Taxes[i,0].Equals(dgv1.Rows[j].Cells["DcTax"].Value.ToString().Trim()))
                            {
                                SumOfValues += Convert.ToSingle(dgv1.Rows[j].Cells["DcTaxAmtt"].Value);
                                SumOfTaxs += Convert.ToSingle(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                                SumOfCess += Convert.ToSingle(dgv1.Rows[j].Cells["DcCessAmt"].Value);
                            }
                        }
                        break;
                    }

                }
                // If no tax matched, i equals NoOfTaxes here, and no slot is written.
                if (i < NoOfTaxes)
                {
                    Taxes[i, 1] = SumOfValues.ToString();
                    Taxes[i, 2] = SumOfTaxs.ToString();
                    Taxes[i, 3] = SumOfCess.ToString();
                }
            
        }
        /// <summary>
        /// Subtracts the current dgv1 row's values from the slot whose name equals the row's tax in
        /// cell 13. It must run while the row is still in the grid and selected; with no current
        /// row, CurrentRow is null and the call throws.
        /// </summary>
        private void TaxDetRemove()
        {
            for (int i = NoOfTaxes; i > 0; i--)
            {
                // rownotax is set to the current row on every pass, so it still points at that row
                // after this method returns.
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[13].Value.ToString().Trim()) == 0)
                {
                    Taxes[i - 1, 1] = (Convert.ToSingle(Taxes[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[i - 1, 2] = (Convert.ToSingle(Taxes[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }

        }
        /// <summary>
        /// Loads the excise masters and resets the per-excise totals in the same way fillTax does
        /// for taxes. Each slot holds the name and two running totals as text, both starting at
        /// "0".
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='"+GeneralClass.CompID+"' Order by ExciseName";
          
            dtExcMasters = GeneralClass.SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            for (int i = 0; i < dtExcMasters.Rows.Count; i++)
            {
                cbExcise.Items.Add( dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
            }
            NoOfExcise = dtExcMasters.Rows.Count;
            Excises = new string[NoOfExcise, 3];
            for (int i = 0; i < NoOfExcise; i++)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
            }
        }

     
      
        /// <summary>
        /// Adds the ExcTot field and cell 16 of row rownoexc to the slot named by cbProductExcise.
        /// ExcTot and rownoexc must be set before this is called.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                // Unlike TaxDetails, this loop does not stop at the first match. The excise whose
                // name equals the selected text gets the amounts added.
                if (Excises[i, 0].Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Subtracts cells 22 and 16 of the current dgv1 row from the slot whose name equals the
        /// row's excise in cell 15. It also leaves rownoexc set to that row. As with TaxDetRemove,
        /// it needs a selected row that has not been removed yet.
        /// </summary>
        private void ExciseDetRemove()
        {
            for (int i = NoOfExcise; i > 0; i--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[i - 1,0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[15].Value.ToString().Trim()) == 0)
                {
                    Excises[i - 1, 1] = (Convert.ToSingle(Excises[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[22].Value)).ToString();
                    Excises[i - 1, 2] = (Convert.ToSingle(Excises[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Rebuilds the batch picker for product CodePrd in store StorCodeForSelect. The columns
        /// are recreated on every call, so the widths and visibility set below are always applied
        /// fresh.
        /// </summary>
        private void fillBatch()
        {
            dgvBatchDetails.Rows.Clear();
            dgvBatchDetails.Columns.Clear();
            SQL = "";
            string prdCode = Convert.ToString(CodePrd).Replace("'", "''");
            string storCode = Convert.ToString(StorCodeForSelect).Replace("'", "''");
            // When StatusCheck is false, only batches with a positive balance (purchased minus
            // sold) are listed. Otherwise every batch is listed, including those with a zero or
            // negative balance. Within each case, both SecondUnitReqrd variants build the same
            // query. Batches are ordered by expiry, then by batch number.
            if (StatusCheck == false)
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                    SQL = " Select PrdlBatchNo, PrdlExp , PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCode + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + storCode + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId  Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By PrdlExp, PrdlBatchNo ";
                else
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode= '" + prdCode + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + storCode + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId  Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0  Order By PrdlExp, PrdlBatchNo ";
            }
            else
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCode + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + storCode + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
                else
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + prdCode + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + storCode + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
            }


            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);

            // Six columns are shown. The query's seventh column, QtyBox, is not copied into the
            // grid.
            dgvBatchDetails.Columns.Add("Batch", "Batch No.");
            dgvBatchDetails.Columns.Add("Exp", "Exp.Date");
            dgvBatchDetails.Columns.Add("MRP", "M.R.P.");
            dgvBatchDetails.Columns.Add("Rate", "Sale Rate");
            dgvBatchDetails.Columns.Add("BALANCE", "BALANCE");
            dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");

            dgvBatchDetails.Columns[0].Width = 85;
            dgvBatchDetails.Columns[1].Width = 85;
            dgvBatchDetails.Columns[2].Width = 76;
            dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[3].Width = 77;
            dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[4].Width = 85;
            dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // "GEN" companies use a wider batch column and hide the expiry and manufacture dates.
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170;
                dgvBatchDetails.Columns[1].Visible = false;
                dgvBatchDetails.Columns[5].Visible = false;
            }
            dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;
            // An empty row is added after real results. Null dates are left blank, so it shows
            // as a blank row.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.InsertAt(dr, dt.Rows.Count);
            }
            try
            {
                // Dates are shown as month and year with no leading zero. For example, a date in
                // month 3 shows as "3/" followed by the four-digit year.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvBatchDetails.Rows.Add();
                    dgvBatchDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    if (!(dt.Rows[i][1] is DBNull))
                    {
                        DateTime expDate = Convert.ToDateTime(dt.Rows[i][1]);
                        string expMonthYear = expDate.Month + "/" + expDate.Year;
                        dgvBatchDetails.Rows[i].Cells[1].Value = expMonthYear;
                    }
                    dgvBatchDetails.Rows[i].Cells[2].Value = dt.Rows[i][2];
                    dgvBatchDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgvBatchDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    if (!(dt.Rows[i][5] is DBNull))
                    {
                        DateTime mfgDate = Convert.ToDateTime(dt.Rows[i][5]);
                        string mfgMonthYear = mfgDate.Month + "/" + mfgDate.Year;
                        dgvBatchDetails.Rows[i].Cells[5].Value = mfgMonthYear ;
                    }
                }
            }
            catch (Exception)
            {
            }
            // When negative stock is not allowed, the first batch's balance becomes the available
            // quantity. Batches are ordered by expiry, so this is the earliest-expiring batch.
            // With no batches at all, it is 0.
            if (GeneralClass.NegativeStockReqrd == "False")
                txtAvlQty.Text = dt.Rows.Count > 0 ? dt.Rows[0][4].ToString() : "0";
        }

        
        /// <summary>
        /// Returns false when a committed dgv1 row already has the same product code (cell 17) and
        /// batch (cell 4) as the entry being added. The last grid row is not checked.
        /// </summary>
        private bool CheckBatchDuplicacy()
        {
            bool retval = true;
            if (dgv1.Rows.Count > 1)
            {

                for (int a = 0; a < dgv1.Rows.Count - 1; a++)
                {
                    if (dgv1.Rows[a].Cells[17].Value.ToString().CompareTo(CodePrd) == 0 && txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[a].Cells[4].Value.ToString().Trim()) == 0)
                    {
                        // Icecream companies that allow negative stock are not blocked. Instead,
                        // "-" is appended to the batch, so "B1" becomes "B1-", and true is
                        // returned. The new text is not checked again against the other rows.
                        if (GeneralClass.NegativeStockReqrd == "True" && GeneralClass.CompSubType=="Icecream")
                        {
                            txtBatchNo.Text = txtBatchNo.Text + "-";
                            break;
                        }
                        else
                        {
                            retval = false;
                            break;
                        }
                    }
                }
            }
            return retval;
        }


    }
}
