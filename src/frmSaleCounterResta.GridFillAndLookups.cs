/*
 * Loads and formats the counter-sale form's invoice list, master-data combos and batch and product
 * lookups, and prints or previews a chosen invoice. The tax and excise loaders also build the
 * shared string arrays Taxes and Excises. The add and remove helpers then keep those arrays as
 * running totals from rows of the item grid dgv1, using the row index held in rownotax or rownoexc
 * or the current row. fillBatch and fillProductDetails read the product code from the CodePrd
 * field, not from an argument, so that field must be set first. Printing reads the invoice number
 * from txtInvoice when the list is hidden, or from the selected list row otherwise, and then
 * raises that invoice's print count.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleCounterResta : Form, ICommon
    {
        #region Display Fill Grid

        /// <summary>
        /// Binds every invoice of the current company and financial year to dgvList, newest first,
        /// then rewrites some display cells. Cell indices follow the select list: 0 invoice no, 1
        /// date, 2 sale type, 3 pay type, 4 party, 5 total, 6 SalCashPName, 7 Modified, 8 Prints.
        /// </summary>
        private void fillGrid()
        {
            dgv1.Rows.Clear();
            SQL = " Select SalInvoiceNo, SalInvoiceDate, SalSaleType, SalPayType, Party, SalGrandTotal, SalCashPName, Convert(varchar(3),SalModifyNo) as Modified, Convert(varchar(3),SalPrintNo) as Prints from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode Where tSale.CompId='" + GeneralClass.CompID + "'  and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SalInvoiceNo desc ";
            DataTable dt = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dt;
            string CashLedgerName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CashSaleLedgerCode + "' ", "mLedger");
            string CardLedgerName = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + GeneralClass.CardSaleLedgerCode + "' ", "mLedger");

            if (dt.Rows.Count > 0)
            {
                // Grid row i is paired with dt row i. This holds here because the grid has just
                // been bound and has not been re-sorted.
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // A cash or card sale booked to the generic cash or card ledger shows the
                    // customer name from SalCashPName (column 6 of dt) instead of the ledger name.
                    // Rows with a blank name keep the ledger name.
                    if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(CashLedgerName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Cash") == 0)
                    {
                        // Column 6 of dt is SalCashPName in the select list. The grid cell index
                        // 4 refers to Party.
                        if (dt.Rows[i][6].ToString().Trim() != "")
                            dgvList.Rows[i].Cells[4].Value = dt.Rows[i][6].ToString();
                    }
                    else if (dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo(CardLedgerName) == 0 && dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Card") == 0)
                    {
                        if (dt.Rows[i][6].ToString().Trim() != "")
                            dgvList.Rows[i].Cells[4].Value = dt.Rows[i][6].ToString();
                    }

                    // Modified and Prints come back as varchar text, so Convert.ToInt32 parses
                    // them, and a zero count is shown as "X".
                    if (Convert.ToInt32(dgvList.Rows[i].Cells[7].Value) == 0)
                        dgvList.Rows[i].Cells[7].Value = "X";
                    if (Convert.ToInt32(dgvList.Rows[i].Cells[8].Value) == 0)
                        dgvList.Rows[i].Cells[8].Value = "X";
                    // The sale type value "CANCEL" marks a cancelled invoice, and the whole row is
                    // drawn white on red.
                    if (dgvList.Rows[i].Cells[2].Value.ToString().Trim().CompareTo("CANCEL") == 0)
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }

                }
            }

            // Header texts and widths are set by position, so they depend on the column order of
            // the select list in SQL.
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
            // Column 6 is hidden once the customer names have been copied into the Party column.
            dgvList.Columns[6].Visible = false;
        }
        #endregion

        #region Display Function

        /// <summary>
        /// Has no body, so a call through ICommon does nothing on this form.
        /// </summary>
        public void SHOW()
        {
        }

        #endregion

        #region Print

        /// <summary>
        /// When the list is showing with no selected row there is no invoice to print, so the call
        /// returns before PrintSale reads CurrentRow.
        /// </summary>
        public void PRINT()
        {
            if (dgvList.Visible && dgvList.CurrentRow == null)
                return;
            PrintSale();
        }

        /// <summary>
        /// Picks one of three print routes from GeneralClass settings, stores the invoice number in
        /// GeneralClass.repvar for the report forms, and then adds one to SalPrintNo for that
        /// invoice.
        /// </summary>
        private void PrintSale()
        {
            ConnectionInfo CInfo = new ConnectionInfo();
            CInfo.ServerName = GeneralClass.ServerNameReport;
            CInfo.DatabaseName = GeneralClass.DataBaseName;
            CInfo.UserID = GeneralClass.DataBaseUser;
            CInfo.Password = GeneralClass.DataBasePassword;
            // Cleared first so that only the preview routes below set it to "FG". The format-panel
            // route leaves it empty.
            GeneralClass.RepSaleInvoiceType = "";


            // The report target comes from the invoice text box when the list is hidden (editing
            // one invoice) or from the selected list row otherwise. PRINT does not come here
            // while the list shows no current row.
            if (GeneralClass.CompSubType == "Woolen" && GeneralClass.AskPrintDetailReqrd == "True")
            {
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                // A woolen company previews RptSale directly only when StatusCheck is false and a
                // single invoice is open. Otherwise it shows panelPrint so the user can pick a
                // format from cbPrintFormat, starting at its first entry.
                if (StatusCheck == false && dgvList.Visible == false)
                {
                    GeneralClass.RepSaleInvoiceType = "FG";
                    RptSale rs = new RptSale();
                    rs.MdiParent = MdiParent;
                    rs.Show();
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
                // When direct printing is off, the invoice opens in the RptSaleRetail viewer as an
                // MDI child of this form's parent.
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                GeneralClass.RepSaleInvoiceType = "FG";
                RptSaleRetail rs = new RptSaleRetail();
                rs.MdiParent = MdiParent;
                rs.Show();
            }
            else
            {
                if (dgvList.Visible == false)
                    GeneralClass.repvar = txtInvoice.Text;
                else
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                // The direct route prints only if the user confirms the print dialog, and it
                // prints to the printer chosen there.
                printDialog1.Document = printDocument1;
                if (printDialog1.ShowDialog() == DialogResult.OK)
                {
                    String PrinterName = printDocument1.PrinterSettings.PrinterName;
                    CrystalDecisions.CrystalReports.Engine.ReportDocument cryRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

                    string ReportName = Application.StartupPath + "\\SaleRetail.rpt";
                    // The file is loaded from the startup folder held in ReportName.
                    cryRpt.Load(ReportName);

                    CrystalDecisions.CrystalReports.Engine.Database CryDatabase;
                    CrystalDecisions.CrystalReports.Engine.Tables CryTables;
                    CryDatabase = cryRpt.Database;
                    CryTables = CryDatabase.Tables;
                    // Each table in the report gets the connection details from CInfo, so the
                    // report reads from the database configured in GeneralClass and not from the
                    // one saved in the file.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table CryTable in CryTables)
                    {
                        CrystalDecisions.Shared.TableLogOnInfo TableLogInfo = CryTable.LogOnInfo;
                        TableLogInfo.ConnectionInfo = CInfo;
                        CryTable.ApplyLogOnInfo(TableLogInfo);
                    }

                    // Tax type "PROD" reports read the V_SaleRepProd view, and other tax types
                    // read V_SalRep. Single quotes in the invoice number are doubled for the
                    // Crystal string literal.
                    if (GeneralClass.CompTaxType == "PROD")
                        cryRpt.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                    else
                        cryRpt.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar.Replace("'", "''") + "' ";
                    cryRpt.PrintOptions.PrinterName = PrinterName;
                    // The copy count comes from GeneralClass, output is collated, and start and
                    // end page 0 print every page.
                    cryRpt.PrintToPrinter((int)GeneralClass.NoOfPagesPrintSaleCounterOnBillingPrinter, true, 0, 0);
                }
            }
            // This update runs after whichever branch was taken, including the format-panel route
            // and a cancelled print dialog. It uses the same invoice source as above, the text box
            // or the selected row.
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

        #endregion

        #region STORE

        /// <summary>
        /// Loads every store into dtStores and adds each store name to both store combos in row
        /// order. Combo item index i therefore matches dtStores row i.
        /// </summary>
        private void fillStore()
        {
            SQL = " Select Store, StorCode, StorType, StorRetailer from mStore ";
            dtStores = GeneralClass.SelectionQuery(SQL);
            cbStoreSelection.Items.Clear();
            cbStore.Items.Clear();
            int i = 0;
            while (i < dtStores.Rows.Count)
            {
                cbStoreSelection.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());
                cbStore.Items.Add(dtStores.Rows[i].ItemArray.GetValue(0).ToString());

                i += 1;
            }
        }
        #endregion

        #region Grid

        /// <summary>
        /// Empties dgv1, dgvTaxDetails and dgvExciseDetails except their last row, the new-row
        /// placeholder, which RemoveAt cannot remove.
        /// </summary>
        private void ClearGrid()
        {
            int i = 0;
            if (dgv1.Rows.Count > 1)
            {
                // Counting down keeps the remaining indices valid. With 4 rows, 3 data rows plus
                // the placeholder, indices 2, 1 and 0 are removed.
                for (i = dgv1.Rows.Count - 2; i >= 0; i--)
                {
                    dgv1.Rows.RemoveAt(i);
                }
            }
            if (dgvTaxDetails.Rows.Count > 1)
            {
                for (i = dgvTaxDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvTaxDetails.Rows.RemoveAt(i);
                }
            }
            if (dgvExciseDetails.Rows.Count > 1)
            {
                for (i = dgvExciseDetails.Rows.Count - 2; i >= 0; i--)
                {
                    dgvExciseDetails.Rows.RemoveAt(i);
                }
            }
        }
        #endregion

        #region Control Settings

        /// <summary>
        /// Sets up the entry controls for the company type: the excise label text, the first
        /// payment type, an empty cash-party name, and item-grid column layout.
        /// </summary>
        private void ControlSettings()
        {
            lblExcise.Text = GeneralClass.ExciseHeading;          

            cbPayType.SelectedIndex = 0;
            cbCashParty.Text = "";

            switch (GeneralClass.CompType)
            {
                // WRB and GEN get the same layout: column 4 is widened and titled with
                // BatchHeading, and columns 5 and 6 are hidden.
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

                // A retail company keeps the first payment type and cannot change it, hides the
                // party label, and moves focus to the invoice date.
                case "RTL":
                    cbPayType.SelectedIndex = 0;
                    cbPayType.Enabled = false;
                    lblParty.Visible = false;
                    dtpInvoiceDate.Focus();
                    break;
            }

            // For woolen companies the cash-party combo accepts only names from its list, with no
            // free text.
            if (GeneralClass.CompSubType == "Woolen")
            {
                cbCashParty.DropDownStyle = ComboBoxStyle.DropDownList;
            }
        }
        #endregion
        #region Series

        /// <summary>
        /// Proposes the next invoice: the serial in txtSno, and the invoice number in txtInvoice
        /// built by makeSeries from the prefix, suffix and digit settings of the "Sale Invoice"
        /// series.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                //series datatable
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                DataTable dtSeries = GeneralClass.SelectionQuery(SQL);
                
                //serial no select
                SQL = " Select max(SalSno)+1 as maxid from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                // max(SalSno)+1 is NULL when the company and year have no sales yet, so the next
                // line replaces it with the series' starting number.
                DataTable dtMaxSno = GeneralClass.SelectionQuery(SQL);
                
                //if max id is null
                if (dtMaxSno.Rows[0][0] is System.DBNull)
                {
                    String StartingNo = GeneralClass.FindCode("Select starting from mSeries where Type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtMaxSno.Rows[0][0] = Convert.ToInt32(StartingNo);
                }

                if (dtMaxSno.Rows[0][0] is System.DBNull)
                {                    
                    if (dtMaxSno.Rows.Count > 0)
                    {
                        txtInvoice.Text = dtMaxSno.Rows[0][4].ToString();
                        txtSno.Text = dtMaxSno.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // The serial passed here is max+1 or the starting number. For example, a year
                    // whose highest SalSno is 41 gets serial 42.
                    txtInvoice.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtMaxSno.Rows[0][0]));
                    txtSno.Text = dtMaxSno.Rows[0][0].ToString();
                }                
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing series row (dtSeries.Rows[0] on an empty table)
                // or a starting value that cannot be parsed, ends up in this message and leaves
                // the boxes as they were.
                MessageBox.Show("Check Series \n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Ledger
        /// <summary>
        /// Fills cbFreight with ledger party names in alphabetical order.
        /// </summary>
        private void fillLedger()
        {
            // With joint masters off, the ledgers of all companies are listed. With them on, only
            // the current company's ledgers are listed.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party from mLedger Order By Party";
            else
                SQL = "Select Party from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party";

            DataTable dt = GeneralClass.SelectionQuery(SQL);
            cbFreight.Items.Clear();
            int i = 0;
            while (i < dt.Rows.Count)
            {
                cbFreight.Items.Add(dt.Rows[i].ItemArray.GetValue(0).ToString());
                i += 1;
            }
        }
        #endregion


        #region Tax

        /// <summary>
        /// Loads the sales tax masters into both tax combos and builds Taxes, one row per tax in
        /// the same order (TaxName descending). Column 0 holds the name and columns 1 to 3 hold
        /// running totals.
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
            int j = 0;
            while (j < dtTaxMasters.Rows.Count)
            {
                cbTax.Items.Add(dtTaxMasters.Rows[j].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dtTaxMasters.Rows[j].ItemArray.GetValue(0).ToString());
                j += 1;
            }            
            NoOfTaxes = dtTaxMasters.Rows.Count;
            // NoOfTaxes bounds every loop over Taxes elsewhere, so it must match the array's row
            // count set here.
            Taxes = new String[NoOfTaxes, 4];
            int i = 0;
            while (i < NoOfTaxes)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                // Totals start as the string "0" because the add and remove helpers parse them
                // with Convert.ToSingle before adding.
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
                Taxes[i, 3] = "0";
                i++;
            }
        }

        /// <summary>
        /// Recomputes the totals of the tax named in cbProductTax. rownotax must point at a valid
        /// dgv1 row before the call.
        /// </summary>
        private void TaxDetails()
        {
            float SumAmt = 0;
            float SumTaxAmt = 0;
            float SumCessAmt = 0;
            int i = 0;
            for (i = 0; i < NoOfTaxes; i++)
            {
                // Only the tax whose name equals the product's tax name matches, so a short or
                // empty tax name matches no other tax in the list.
                if (Taxes[i, 0].Equals(cbProductTax.Text.Trim()))
                {
                    // Slot 1 takes cell 21, slot 2 takes cell 14, and slot 3 takes DcCessAmt of
                    // the row at rownotax.
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                    Taxes[i, 3] = (Convert.ToSingle(Taxes[i, 3]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells["DcCessAmt"].Value)).ToString();
                    //Loop for multiple Rows with same Tax Percentag
                    for (int j = 0; j < dgv1.Rows.Count - 1; j++)
                    {
                        // Sums every item row except the last placeholder whose DcTax equals the
                        // tax name. For example, two rows at the same tax with DcTaxAmtt 100 and
                        // 250 give SumAmt 350.
                        if (Taxes[i, 0].Equals(dgv1.Rows[j].Cells["DcTax"].Value.ToString().Trim()))
                        {
                            SumAmt = SumAmt + Convert.ToSingle(dgv1.Rows[j].Cells["DcTaxAmtt"].Value);
                            SumTaxAmt = SumTaxAmt + Convert.ToSingle(dgv1.Rows[j].Cells["DcTaxAmt"].Value);
                            SumCessAmt = SumCessAmt + Convert.ToSingle(dgv1.Rows[j].Cells["DcCessAmt"].Value);
                        }
                    }
                    break;
                }
            }
            // These assignments overwrite whatever the loop added to the slot, so the slot ends up
            // holding only the grid sums. If no tax name matched, i equals NoOfTaxes here and no
            // slot is written.
            if (i < NoOfTaxes)
            {
                Taxes[i, 1] = SumAmt.ToString();
                Taxes[i, 2] = SumTaxAmt.ToString();
                Taxes[i, 3] = SumCessAmt.ToString();
            }

        }

        /// <summary>
        /// Subtracts the current dgv1 row's cell 21 and cell 14 from slots 1 and 2 of the tax named
        /// in cell 13. It reads dgv1.CurrentRow, so it must run while that row still exists.
        /// </summary>
        private void TaxDetRemove()
        {
            for (int i = NoOfTaxes; i > 0; i--)
            {
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[13].Value.ToString().Trim()) == 0)
                {
                    // A row with cell 21 equal to 80 lowers a total of 350 to 270. The result is
                    // stored back as text.
                    Taxes[i - 1, 1] = (Convert.ToSingle(Taxes[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[i - 1, 2] = (Convert.ToSingle(Taxes[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }

        #endregion

        #region Excise

        /// <summary>
        /// Loads the excise masters into both excise combos and builds Excises with columns for
        /// name, total and cell-16 total, with both totals starting at "0" in combo order.
        /// </summary>
        private void fillExcise()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";

            dtExcMasters = GeneralClass.SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            int j = 0;
            while (j < dtExcMasters.Rows.Count)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[j].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[j].ItemArray.GetValue(0).ToString());
                j += 1;
            }
            NoOfExcise = dtExcMasters.Rows.Count;
            // NoOfExcise sizes the array and bounds the loops in ExciseDetails and
            // ExciseDetRemove.
            Excises = new String[NoOfExcise, 3];
            int i = 0;
            while (i < NoOfExcise)
            {
                Excises[i, 0] = cbExcise.Items[i].ToString();
                Excises[i, 1] = "0";
                Excises[i, 2] = "0";
                i++;
            }
        }

        /// <summary>
        /// Adds ExcTot and cell 16 of the row at rownoexc to the entry named in cbProductExcise.
        /// Both must be set before the call.
        /// </summary>
        private void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                // Unlike TaxDetails, this loop does not stop at the first match; it adds to the
                // excise whose name equals the product's excise name.
                if (Excises[i, 0].Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }

        /// <summary>
        /// Subtracts the current row's cell 22 and cell 16 from the excise named in cell 15, so it
        /// must run before that row is removed.
        /// </summary>
        private void ExciseDetRemove()
        {
            for (int i = NoOfExcise; i > 0; i--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                // Removal matches the name exactly, as ExciseDetails does.
                if (Excises[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[15].Value.ToString().Trim()) == 0)
                {
                    Excises[i - 1, 1] = (Convert.ToSingle(Excises[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[22].Value)).ToString();
                    Excises[i - 1, 2] = (Convert.ToSingle(Excises[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }
        #endregion

        #region Batch Details

        /// <summary>
        /// Rebuilds dgvBatchDetails for product CodePrd in store StorCodeForSelect. The balance is
        /// total purchased minus total sold, grouped per batch with its dates, MRP, rate and
        /// QtyBox.
        /// </summary>
        private void fillBatch()
        {
            dgvBatchDetails.Rows.Clear();
            dgvBatchDetails.Columns.Clear();
            SQL = "";
            // When StatusCheck is false, only batches with a positive balance are listed.
            // Otherwise every batch is listed, including those at zero or below.
            if (StatusCheck == false)
            {
                // The two SecondUnitReqrd queries differ only in extra parentheses, so both give
                // the same balance.
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    SQL = " Select PrdlBatchNo, PrdlExp , PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + CodePrd.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId  Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By PrdlExp, PrdlBatchNo ";
                }
                else
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode= '" + CodePrd.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId  Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0  Order By PrdlExp, PrdlBatchNo ";
                }

            }
            else
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + CodePrd.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
                }
                else
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + CodePrd.Replace("'", "''") + "' and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + StorCodeForSelect + "'  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
                }
            }
            // Results are ordered by expiry and then batch, so the earliest-expiring batch comes
            // first.
            DataTable dt = new DataTable();
            dt = GeneralClass.SelectionQuery(SQL);
            dgvBatchDetails.Columns.Add("Batch", "Batch No.");
            dgvBatchDetails.Columns.Add("Exp", "Exp.Date");
            dgvBatchDetails.Columns.Add("MRP", "M.R.P.");
            dgvBatchDetails.Columns.Add("Rate", "Sale Rate");
            dgvBatchDetails.Columns.Add("BALANCE", "BALANCE");
            dgvBatchDetails.Columns.Add("Mfg", "Mfg.Date");
            dgvBatchDetails.Columns[0].Width = 85;
            dgvBatchDetails.Columns[1].Width = 85;
            dgvBatchDetails.Columns[2].Width = 76;
            dgvBatchDetails.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[3].Width = 77;
            dgvBatchDetails.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvBatchDetails.Columns[4].Width = 85;
            dgvBatchDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // GEN companies hide the expiry and manufacture columns and widen the batch column.
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170;
                dgvBatchDetails.Columns[1].Visible = false;
                dgvBatchDetails.Columns[5].Visible = false;
            }

            dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;

            if (dt.Rows.Count > 0)
            {
                // Appends one blank row after the batches. Null dates, its own or a batch's, are
                // left blank in the grid.
                DataRow newrow = dt.NewRow();
                dt.Rows.InsertAt(newrow, dt.Rows.Count);
            }

            try
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    dgvBatchDetails.Rows.Add();
                    dgvBatchDetails.Rows[i].Cells[0].Value = dt.Rows[i][0];
                    String dd = "";
                    if (dt.Rows[i][1] != DBNull.Value)
                    {
                        // Dates are shown as month/year with no leading zero, so March shows as 3
                        // followed by a slash and the year.
                        DateTime expDate = Convert.ToDateTime(dt.Rows[i][1]);
                        dd = expDate.Month + "/" + expDate.Year;
                    }
                    dgvBatchDetails.Rows[i].Cells[1].Value = dd;
                    dgvBatchDetails.Rows[i].Cells[2].Value = dt.Rows[i][2];
                    dgvBatchDetails.Rows[i].Cells[3].Value = dt.Rows[i][3];
                    dgvBatchDetails.Rows[i].Cells[4].Value = dt.Rows[i][4];
                    String ddmfg = "";
                    if (dt.Rows[i][5] != DBNull.Value)
                    {
                        DateTime dttmfg = Convert.ToDateTime(dt.Rows[i][5]);
                        ddmfg = dttmfg.Month + "/" + dttmfg.Year;
                    }
                    dgvBatchDetails.Rows[i].Cells[5].Value = ddmfg;
                }
            }
            catch (Exception)
            { }
            // When negative stock is not allowed, txtAvlQty shows the first listed batch's
            // balance, which is the earliest to expire. It is not a total across batches.
            if (GeneralClass.NegativeStockReqrd == "False" && dt.Rows.Count > 0)
                txtAvlQty.Text = dt.Rows[0][4].ToString();
        }

        /// <summary>
        /// Returns false when dgv1, apart from its placeholder row, already holds CodePrd (cell 17)
        /// with the batch in txtBatchNo (cell 4), and true otherwise.
        /// </summary>
        private bool CheckBatchDuplicacy()
        {
            bool blnCheck = true;

            if (dgv1.Rows.Count > 1)
            {
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[17].Value.ToString().CompareTo(CodePrd) == 0 && txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) == 0)
                    {
                        // Ice-cream companies that allow negative stock take a "-" appended to the
                        // batch number instead of a rejection. The method then returns true with
                        // the changed text.
                        if (GeneralClass.NegativeStockReqrd == "True" && GeneralClass.CompSubType == "Icecream")
                        {
                            txtBatchNo.Text = txtBatchNo.Text + "-";
                            break;
                        }
                        else
                        {
                            blnCheck = false;
                            break;
                        }
                    }
                }
            }
            return blnCheck;
        }

        #endregion

        #region ProductDetails

        /// <summary>
        /// Loads unit, pack size, tax and excise settings and MRP for the product in CodePrd. The
        /// PRDCODE argument is not read, so CodePrd must be set first.
        /// </summary>
        private void fillProductDetails(String PRDCODE)
        {
            try
            {
                SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, Product from V_ProMas  Where PrdCode = '" + CodePrd.Replace("'", "''") + "' ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // Writes the code back from the row, giving it the stored value.
                CodePrd = dt.Rows[0][0].ToString();
                Unit = dt.Rows[0][1].ToString();
                lblPackSize.Text = dt.Rows[0][2].ToString();
                CodeOfPrdTax = dt.Rows[0][3].ToString();
                cbTaxOn.Text = dt.Rows[0][4].ToString();
                cbTaxMrpType.Text = dt.Rows[0][5].ToString();
                CodeOfPrdExc = dt.Rows[0][6].ToString();
                // Only "PROD" tax types fill the product tax and excise names and rates from the
                // product's own codes.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    cbProductTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + CodeOfPrdTax + "'", "mTax");
                    txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxCode='" + CodeOfPrdTax + "'", "mTax");
                    cbProductExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + CodeOfPrdExc + "'", "mExcise");
                    txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExcCode='" + CodeOfPrdExc + "'", "mExcise");
                }
                cbExciseOn.Text = dt.Rows[0][7].ToString();
                cbExciseMRPType.Text = dt.Rows[0][8].ToString();
                txtMRP.Text = dt.Rows[0][9].ToString();
                // An empty MRP is shown as "0.00" so later numeric reads of txtMRP get a number.
                if (txtMRP.Text == "")
                    txtMRP.Text = "0.00";
                // When no product matches, Rows[0] throws, and the empty catch leaves all fields
                // with their earlier values.
                lblProductWithPack.Text = dt.Rows[0][10].ToString() + " - " + dt.Rows[0][2].ToString();
            }
            catch (Exception)
            { }
        }

        #endregion


    }
}
