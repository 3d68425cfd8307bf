/*
 * Prints a saved sale invoice, shows the list of saved sales, and loads the lookup lists for the
 * sale counter form: stores, parties, taxes, excise, product batches and product details. Printing
 * either opens a report form or sends a Crystal report straight to a printer chosen in a dialog,
 * then raises the invoice's print count in tSale. fillTax and fillExcise build the Taxes and
 * Excises arrays, one row per name. TaxDetails and ExciseDetails add a dgv1 row's amounts into
 * those arrays, and TaxDetRemove and ExciseDetRemove subtract them, so the fill methods must run
 * first. fillBatch and fillProductDetails read the CodePrd and StorCodeForSelect fields, so those
 * must be set before either is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleCounter : Form, ICommon
    {
        //------------ Form Settings -----------------

        public void SHOW()
        {
        }
        
        /// <summary>
        /// Prints the invoice in txtInvoice when the list is hidden, or the selected list row
        /// otherwise; with the list showing and no row selected it returns before anything is
        /// printed or counted.
        /// </summary>
        public void PRINT()
        {
            if (dgvList.Visible && dgvList.CurrentRow == null)
                return;
            PrintSale();
        }

        /// <summary>
        /// Uses one of two paths, chosen by DirectPrintReqrd: it either opens the RptSaleRetail
        /// form or loads SaleRetail.rpt and prints it directly. Both paths end by adding one to
        /// SalPrintNo for the same invoice number.
        /// </summary>
        private void PrintSale()
        {
            CrystalDecisions.CrystalReports.Engine.Database rDB;
            CrystalDecisions.CrystalReports.Engine.Tables rTables;
            CrystalDecisions.Shared.TableLogOnInfo rLogInfo;
            // The connection details are built on every call but are only applied to the report
            // tables in the direct-print path.
            CrystalDecisions.Shared.ConnectionInfo rConInfo = new CrystalDecisions.Shared.ConnectionInfo();
            rConInfo.ServerName = GeneralClass.ServerNameReport;
            rConInfo.DatabaseName = GeneralClass.DataBaseName;
            rConInfo.UserID = GeneralClass.DataBaseUser;
            rConInfo.Password = GeneralClass.DataBasePassword;
            // Cleared before branching, so it stays empty in the direct-print path and is set to
            // "FG" only when the report form is used.
            GeneralClass.RepSaleInvoiceType = "";
            // A plain string comparison: only the exact text "False" opens the report form, and
            // any other value, including "True", prints directly.
            if (GeneralClass.DirectPrintReqrd == "False")
            {
                if (dgvList.Visible == false)
                {
                    GeneralClass.repvar = txtInvoice.Text;
                }
                else
                {
                    // Cell 0 holds SalInvoiceNo, because fillGrid's query lists it first. It is
                    // trimmed here but not in the direct-print path.
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString().Trim();
                }
                GeneralClass.RepSaleInvoiceType = "FG";
                // repvar and RepSaleInvoiceType are set before the report form is created and
                // shown as a child of this form's MDI parent.
                RptSaleRetail Rpt = new RptSaleRetail();
                Rpt.MdiParent = MdiParent;
                Rpt.Show();
            }
            else
            {
                if (dgvList.Visible == false)
                {
                    GeneralClass.repvar = txtInvoice.Text;
                }
                else
                {
                    GeneralClass.repvar = dgvList.CurrentRow.Cells[0].Value.ToString();
                }
                // Binding the dialog to printDocument1 puts the chosen printer into
                // printDocument1.PrinterSettings, which is read just below.
                this.printDialog1.Document = this.printDocument1;
                // If the dialog is cancelled nothing prints, yet the SalPrintNo update after this
                // block still runs.
                if (this.printDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string p;
                    p = this.printDocument1.PrinterSettings.PrinterName;
                    ReportDocument ReportDocument1 = new ReportDocument();
                    // The report file is looked up in the application's startup folder.
                    String reportPath = Application.StartupPath + "\\SaleRetail.rpt";
                    ReportDocument1.Load(reportPath);

                    rDB = ReportDocument1.Database;
                    rTables = rDB.Tables;
                    // Every table in the report gets the same server, database, user and password
                    // from GeneralClass, with the server taken from ServerNameReport.
                    foreach (CrystalDecisions.CrystalReports.Engine.Table rTable in rTables)
                    {
                        rLogInfo = rTable.LogOnInfo;
                        rLogInfo.ConnectionInfo = rConInfo;
                        rTable.ApplyLogOnInfo(rLogInfo);
                    }

                    // The CompTaxType "PROD" setting selects the V_SaleRepProd view; any other
                    // value uses V_SalRep. Either way the formula keeps the rows of the one
                    // invoice held in repvar.
                    if (GeneralClass.CompTaxType == "PROD")
                        ReportDocument1.RecordSelectionFormula = "{V_SaleRepProd.SalInvoiceNo}='" + GeneralClass.repvar + "' ";
                    else
                        ReportDocument1.RecordSelectionFormula = "{V_SalRep.SalInvoiceNo}='" + GeneralClass.repvar + "' ";

                    ReportDocument1.PrintOptions.PrinterName = p;
                    // Prints one collated copy; a start and end page of 0 prints every page.
                    ReportDocument1.PrintToPrinter(1, true, 0, 0);
                    // The report is closed and disposed after each print, so each direct print
                    // loads the .rpt file again.
                    ReportDocument1.Close();
                    ReportDocument1.Dispose();
                }
            }
            
            // The invoice number is taken from the same place the print used, so the count goes up
            // for the invoice that was printed.
            if (dgvList.Visible == false)
            {
                // The update is limited to the current CompID and FnYrCode, since invoice numbers
                // are matched together with company and year.
                SQL = " Update tSale set SalPrintNo=SalPrintNo+1 Where SalInvoiceNo='" + SqlText(txtInvoice.Text) + "' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
            else
            {
                SQL = " Update tSale set SalPrintNo=SalPrintNo+1 Where SalInvoiceNo='" + SqlText(dgvList.CurrentRow.Cells[0].Value.ToString().Trim()) + "'  and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                GeneralClass.InsUpDeleCall(SQL);
            }
        }

        //--------------- Fill Grid -------------------------------------
        void fillGrid()
        {
            // Empties dgv1's rows before the list grid dgvList is rebound to a fresh query.
            dgv1.Rows.Clear();
            // The column order fixes the cell indexes used below: 0 invoice no., 1 date, 2 sale
            // type, 3 pay type, 4 Party, 5 grand total, 6 cash party name, 7 Modified, 8 Prints.
            // The two counts are cast to varchar(3) so their cells can later hold the text "X".
            // The inner join with V_ParMas leaves out any sale whose SalLdgCode has no match.
            // Sorting is newest invoice number first.
            SQL = " Select SalInvoiceNo, SalInvoiceDate, SalSaleType, SalPayType, Party, SalGrandTotal, SalCashPName, Convert(varchar(3),SalModifyNo) as Modified, Convert(varchar(3),SalPrintNo) as Prints from tSale join V_ParMas on tSale.SalLdgCode=V_ParMas.LdgCode Where tSale.CompId='" + GeneralClass.CompID + "'  and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order By SalInvoiceNo desc ";
            DataTable dtFillgrid = GeneralClass.SelectionQuery(SQL);
            dgvList.DataSource = dtFillgrid;
            if (dtFillgrid.Rows.Count > 0)
            {
                // Row i of dgvList is read alongside row i of dtFillgrid, which relies on the
                // bound grid keeping the table's row order.
                for (int i = 0; i < dgvList.Rows.Count; i++)
                {
                    // Both comparisons are exact and case-sensitive. A row with Party "CASH" and
                    // payment "Cash" shows the SalCashPName from column 6 instead; a row with
                    // payment "Credit" keeps "CASH".
                    if (((dgvList.Rows[i].Cells[4].Value.ToString().Trim().CompareTo("CASH") == 0) && (dgvList.Rows[i].Cells[3].Value.ToString().Trim().CompareTo("Cash") == 0)))
                    {
                        dgvList.Rows[i].Cells[4].Value = dtFillgrid.Rows[i][6].ToString();
                    }

                    // A count of 0 is shown as "X", so "0" becomes "X" while "2" stays as it is.
                    // This works because the cell holds text from the varchar cast.
                    if (Convert.ToInt32(dgvList.Rows[i].Cells[7].Value) == 0)
                    {
                        dgvList.Rows[i].Cells[7].Value = "X";
                    }

                    if (Convert.ToInt32(dgvList.Rows[i].Cells[8].Value) == 0)
                    {
                        dgvList.Rows[i].Cells[8].Value = "X";
                    }

                    // Rows whose sale type is exactly "CANCEL" are shown in white on red.
                    if (dgvList.Rows[i].Cells[2].Value.ToString().Trim().CompareTo("CANCEL") == 0)
                    {
                        dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                        dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                    }
                }
            }
            // Columns 7 and 8 keep the query aliases Modified and Prints as their headers; only
            // their width and alignment are set.
            dgvList.Columns[0].HeaderText = "Invoice No.";
            dgvList.Columns[0].Width = 98;
            dgvList.Columns[1].HeaderText = "Inv. Date";
            dgvList.Columns[1].Width = 85;
            dgvList.Columns[2].HeaderText = "Sale Type";
            dgvList.Columns[2].Width = 80;
            dgvList.Columns[3].HeaderText = "Payment";
            dgvList.Columns[3].Width = 70;
            dgvList.Columns[4].HeaderText = "Party ";
            dgvList.Columns[4].Width = 250;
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

            // Column 6 is hidden because its value is already shown in Party for cash sales.
            dgvList.Columns[6].Visible = false;
        }

        //-------- STOCK -----------------------------------------
        void fillStore()
        {
            // The result stays in dtStores. Both combos get the store names in the same row order,
            // so a combo's selected index matches a row index in dtStores.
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

        //------------------------ ClearGrid --------------------------
        void ClearGrid()
        {
            // Removal runs backwards from Count - 2, so the last row, the grid's new-row
            // placeholder, is kept, and removing from the end leaves the indexes still to remove
            // unchanged. With 4 rows it removes rows 2, 1 and 0 and leaves one. The two loops
            // below follow the same rule.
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
        //------------------------ ControlSettings -----------------------------
        void ControlSettings()
        {
            // Resets the payment type to its first entry and clears the cash party, then lays out
            // dgv1 for the company type. Any type other than the three cases keeps the designer
            // layout.
            lblExcise.Text = GeneralClass.ExciseHeading;

            cbPayType.SelectedIndex = 0;
            cbCashParty.Text = "";

            switch (GeneralClass.CompType)
            {
                // WRB and GEN use the same layout: the batch column is renamed to BatchHeading and
                // columns 5 and 6 are hidden.
                case "WRB": //----------- Whole Sale - Retail ----------------
                    dgv1.Columns[4].Width = 200 - 13;
                    dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns[5].Visible = false;
                    dgv1.Columns[6].Visible = false;
                    dgv1.Columns[8].Width = 52;
                    break;

                case "GEN": // --------------- General -----------------------
                    dgv1.Columns[4].Width = 200 - 13;
                    dgv1.Columns[4].HeaderText = GeneralClass.BatchHeading;
                    dgv1.Columns[5].Visible = false;
                    dgv1.Columns[6].Visible = false;
                    dgv1.Columns[8].Width = 52;
                    break;

                // For RTL the payment type is fixed to its first entry and cannot be changed, the
                // party label is hidden, and focus moves to the invoice date.
                case "RTL": //------------ Retails ----------
                    cbPayType.SelectedIndex = 0;
                    cbPayType.Enabled = false;
                    lblParty.Visible = false;
                    dtpInvoiceDate.Focus();
                    break;
            }
        }
        //---------- Fill Series ------   
        void fillSeries()
        {
            try
            {
                // Reads the 'Sale Invoice' numbering format for the current company and year; the
                // first row's Prefix, Suffix and Digit are used below.
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "'  ";
                DataTable dtSeries = GeneralClass.SelectionQuery(SQL);
                // The next serial is one past the highest SalSno for this company and year. If the
                // highest is 41, the next is 42. With no sales yet, MAX returns NULL and the row
                // holds DBNull.
                SQL = " Select max(SalSno)+1 as maxid from tSale Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtMax = GeneralClass.SelectionQuery(SQL);
                // On that first sale, the Starting value from mSeries takes the place of the
                // missing maximum; text that is not a number throws and reaches the catch.
                if (dtMax.Rows[0][0] is DBNull)
                {
                    string startingNo = GeneralClass.FindCode("Select starting from mSeries where Type='Sale Invoice' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtMax.Rows[0][0] = Convert.ToInt32(startingNo);
                }
                if (dtMax.Rows[0][0] is DBNull)
                {
                    if (dtMax.Rows.Count > 0)
                    {
                        txtInvoice.Text = dtMax.Rows[0][4].ToString();
                        txtSno.Text = dtMax.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries is given prefix, suffix, digit count and the serial to build the
                    // invoice text, and txtSno keeps the bare serial.
                    txtInvoice.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtMax.Rows[0][0]));
                    txtSno.Text = dtMax.Rows[0][0].ToString();
                }
            }
            catch (Exception Ex)
            {
                // Any failure, such as no mSeries row for this company and year, shows the message
                // and leaves txtInvoice and txtSno as they were.
                MessageBox.Show("Check Series \n" + Ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //------------ Party ------------------
        void fillLedger()
        {
            // Only the exact text "False" lists every ledger regardless of company; any other
            // value restricts the list to the current CompID. fillTax and fillExcise use the same
            // rule.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = "Select Party from mLedger Order By Party";
            else
                SQL = "Select Party from mLedger Where CompId='" + GeneralClass.CompID + "' Order By Party";

            DataTable dtFill = GeneralClass.SelectionQuery(SQL);
            cbFreight.Items.Clear();
            for (int i = 0; i < dtFill.Rows.Count; i++)
            {
                // Party names go into cbFreight in name order.
                cbFreight.Items.Add(dtFill.Rows[i].ItemArray.GetValue(0).ToString());
            }
        }
        //------------- TAX --------------
        void fillTax()
        {
            // Only taxes of type 'Sales' are loaded, sorted by name in descending order.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Sales' Order by  TaxName desc";
            else
                SQL = " Select TaxName, TaxCode, TaxPer, Amount, Tax from mTax where TaxType='Sales' and CompId='" + GeneralClass.CompID + "' Order by  TaxName desc";

            // dtTaxMasters is kept as a field, with its rows in the same order as the items of
            // cbTax and cbProductTax.
            dtTaxMasters = GeneralClass.SelectionQuery(SQL);
            cbTax.Items.Clear();
            cbProductTax.Items.Clear();
            for (int i = 0; i < dtTaxMasters.Rows.Count; i++)
            {
                cbTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductTax.Items.Add(dtTaxMasters.Rows[i].ItemArray.GetValue(0).ToString());
            }
            // Taxes gets one row per tax in cbTax order: [name, total of cell 21, total of cell
            // 14]. Totals start at "0", so calling fillTax again throws away any totals gathered
            // so far.
            NoOfTaxes = dtTaxMasters.Rows.Count;
            Taxes = new string[NoOfTaxes, 3];
            for (int i = 0; i < NoOfTaxes; i++)
            {
                Taxes[i, 0] = cbTax.Items[i].ToString();
                Taxes[i, 1] = "0";
                Taxes[i, 2] = "0";
            }
        }

        /// <summary>
        /// Adds dgv1 row rownotax into the totals of the tax named in cbProductTax, so the caller
        /// must set rownotax and the product tax first. Totals are kept as strings and go through
        /// float and back: "10.5" plus 2.25 stores "12.75".
        /// </summary>
        void TaxDetails()
        {
            for (int i = 0; i < NoOfTaxes; i++)
            {
                // Adding matches the product's tax name exactly, as removing compares the exact
                // name stored in cell 13.
                if (Taxes[i, 0].Equals(cbProductTax.Text.Trim()))
                {
                    Taxes[i, 1] = (Convert.ToSingle(Taxes[i, 1]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[i, 2] = (Convert.ToSingle(Taxes[i, 2]) + Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Undoes TaxDetails for dgv1's current row: it matches the tax name held in cell 13 and
        /// subtracts cells 21 and 14. It needs a current row and must run while that row still
        /// holds the values that were added. rownotax is overwritten with the current row index.
        /// </summary>
        void TaxDetRemove()
        {
            for (int i = NoOfTaxes; i > 0; i--)
            {
                rownotax = dgv1.CurrentRow.Index;
                if (Taxes[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownotax].Cells[13].Value.ToString().Trim()) == 0)
                {
                    Taxes[i - 1, 1] = (Convert.ToSingle(Taxes[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[21].Value)).ToString();
                    Taxes[i - 1, 2] = (Convert.ToSingle(Taxes[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownotax].Cells[14].Value)).ToString();
                }
            }
        }

        //--------------- EXCISE ----------------
        void fillExcise()
        {
            // Loads excise masters in name order under the same JointMastersReqrd rule as taxes;
            // dtExcMasters keeps the rows in combo order.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Order by ExciseName";
            else
                SQL = " Select ExciseName, ExcCode, TaxPer, ExciseAmount, CessAmount, HECessAmount, ExcisePer from mExcise Where CompId='" + GeneralClass.CompID + "' Order by ExciseName";

            dtExcMasters = GeneralClass.SelectionQuery(SQL);
            cbExcise.Items.Clear();
            cbProductExcise.Items.Clear();
            for (int i = 0; i < dtExcMasters.Rows.Count; i++)
            {
                cbExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
                cbProductExcise.Items.Add(dtExcMasters.Rows[i].ItemArray.GetValue(0).ToString());
            }
            // Excises mirrors Taxes: [name, first total, total of cell 16], all starting at "0" on
            // each fill.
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
        /// Adds the ExcTot field to the first total and cell 16 of dgv1 row rownoexc to the second,
        /// for the excise named in cbProductExcise. rownoexc and ExcTot must be set by the caller
        /// first.
        /// </summary>
        void ExciseDetails()
        {
            for (int i = 0; i < NoOfExcise; i++)
            {
                if (Excises[i, 0].Equals(cbProductExcise.Text.Trim()))
                {
                    Excises[i, 1] = (Convert.ToSingle(Excises[i, 1]) + ExcTot).ToString();
                    Excises[i, 2] = (Convert.ToSingle(Excises[i, 2]) + Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }
        /// <summary>
        /// Uses dgv1's current row: it matches the excise name in cell 15 and subtracts cell 22
        /// from the first total and cell 16 from the second. rownoexc is overwritten with the
        /// current row index.
        /// </summary>
        void ExciseDetRemove()
        {
            for (int i = NoOfExcise; i > 0; i--)
            {
                rownoexc = dgv1.CurrentRow.Index;
                if (Excises[i - 1, 0].ToString().CompareTo(dgv1.Rows[rownoexc].Cells[15].Value.ToString().Trim()) == 0)
                {
                    Excises[i - 1, 1] = (Convert.ToSingle(Excises[i - 1, 1]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[22].Value)).ToString();
                    Excises[i - 1, 2] = (Convert.ToSingle(Excises[i - 1, 2]) - Convert.ToSingle(dgv1.Rows[rownoexc].Cells[16].Value)).ToString();
                }
            }
        }

        //------------------- Fill BATCH ------------               
        void fillBatch()
        {
            // Rows and columns are both cleared, because the columns are added again further down
            // on every call.
            dgvBatchDetails.Rows.Clear();
            dgvBatchDetails.Columns.Clear();
            SQL = "";
            // With StatusCheck false, HAVING keeps only batches with a balance above zero; with
            // StatusCheck true, every batch is listed. The balance is purchased minus sold
            // quantity per batch for CodePrd, in store StorCodeForSelect and the current company,
            // with no financial-year filter. Earliest expiry comes first, then batch number.
            if (StatusCheck == false)
            {
                //FEFO
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    SQL = " Select PrdlBatchNo, PrdlExp , PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + SqlText(CodePrd) + "'"
                        + " and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'"
                        + "  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId  Having (SUM((PrdlPurQty))-SUM(PrdlSaleQty))>0  Order By PrdlExp, PrdlBatchNo ";
                }
                else
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance, PrdlMfg, QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode Where PrdCode= '" + SqlText(CodePrd) + "'"
                        + " and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'"
                        + "  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId  Having (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) > 0  Order By PrdlExp, PrdlBatchNo ";
                }
            }
            else
            {
                if (GeneralClass.SecondUnitReqrd == "True")
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM((PrdlPurQty))-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + SqlText(CodePrd) + "'"
                        + " and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'"
                        + "  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
                }
                else
                {
                    SQL = " Select PrdlBatchNo, PrdlExp ,PrdlMRP ,SaleRate , (SUM(PrdlPurQty)-SUM(PrdlSaleQty)) as balance,PrdlMfg,QtyBox from tProductLedger  Join V_ProMas on V_ProMas.PrdCode=tProductLedger.PrdlPrdCode where PrdCode= '" + SqlText(CodePrd) + "'"
                        + " and  tProductLedger.CompId='" + GeneralClass.CompID + "' and tProductLedger.StoreCode='" + SqlText(StorCodeForSelect) + "'"
                        + "  Group By PrdlBatchNo, tProductLedger.StoreCode, PrdlMfg, PrdlExp, PrdlMRP, SaleRate, QtyBox, tProductLedger.CompId Order By PrdlExp, PrdlBatchNo ";
                }
            }

            // The empty table made here is replaced at once by the query result.
            DataTable dtNames = new DataTable();
            dtNames = GeneralClass.SelectionQuery(SQL);

            //........ Format Columns .............//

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
            // GEN companies get a wider batch column, and the expiry and mfg columns are hidden.
            if (GeneralClass.CompType == "GEN")
            {
                dgvBatchDetails.Columns[0].Width = 170;
                dgvBatchDetails.Columns[1].Visible = false;
                dgvBatchDetails.Columns[5].Visible = false;
            }

            dgvBatchDetails.Columns[0].HeaderText = GeneralClass.BatchHeading;

            // When any batch exists, one blank row is appended after them. Its fields are DBNull,
            // so the date cells stay empty and the other cells are blank.
            if (dtNames.Rows.Count > 0)
            {
                DataRow nwrow;
                nwrow = dtNames.NewRow();
                dtNames.Rows.InsertAt(nwrow, dtNames.Rows.Count);

            }
            // Null dates are left blank. The catch stops filling at the first row whose date
            // cannot be converted. Rows already added stay in the grid.
            try
            {
                for (int i = 0; i < dtNames.Rows.Count; i++)
                {
                    dgvBatchDetails.Rows.Add();
                    dgvBatchDetails.Rows[i].Cells[0].Value = dtNames.Rows[i][0];
                    if (!(dtNames.Rows[i][1] is DBNull))
                    {
                        DateTime dtExp = Convert.ToDateTime(dtNames.Rows[i][1]);
                        // Shows only month/year with no leading zero: an expiry in the third month
                        // shows as "3/" followed by the year. The mfg date below is formatted the
                        // same way.
                        string month_Name = dtExp.Month + "/" + dtExp.Year;
                        dgvBatchDetails.Rows[i].Cells[1].Value = month_Name;
                    }
                    dgvBatchDetails.Rows[i].Cells[2].Value = dtNames.Rows[i][2];
                    dgvBatchDetails.Rows[i].Cells[3].Value = dtNames.Rows[i][3];
                    dgvBatchDetails.Rows[i].Cells[4].Value = dtNames.Rows[i][4];
                    if (!(dtNames.Rows[i][5] is DBNull))
                    {
                        DateTime dtManf = Convert.ToDateTime(dtNames.Rows[i][5]);
                        string mfg_Name = dtManf.Month + "/" + dtManf.Year;
                        dgvBatchDetails.Rows[i].Cells[5].Value = mfg_Name;
                    }
                }
            }
            catch (Exception) { }
            // When StatusCheck is true the first row may have a zero or negative balance, because
            // the HAVING filter is left out.
            if (GeneralClass.NegativeStockReqrd == "False")
            {
                // Without negative stock, the available quantity shown is the balance of the first
                // listed batch, which is the earliest to expire; with no batch listed it is 0.
                if (dtNames.Rows.Count > 0)
                    txtAvlQty.Text = dtNames.Rows[0][4].ToString();
                else
                    txtAvlQty.Text = "0";
            }
        }
        //-------- Check Batch In Grid ----------
        bool CheckBatchDuplicacy()
        {
            // Returns true when the product and batch pair is not yet in dgv1, and false at the
            // first match. The last row, the new-row placeholder, is not checked. Example: with
            // rows (P1, B1) and (P2, B1), CodePrd P2 with batch B1 gives false, while P3 with B1
            // gives true. The product code in cell 17 is compared untrimmed and the batch in cell
            // 4 trimmed.
            bool flag = true;
            if (dgv1.Rows.Count > 1)
            {
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (dgv1.Rows[i].Cells[17].Value.ToString().CompareTo(CodePrd) == 0)
                    {
                        if (txtBatchNo.Text.Trim().CompareTo(dgv1.Rows[i].Cells[4].Value.ToString().Trim()) == 0)
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            return flag;
        }

        //------------ Product --------------
        void fillProductDetails(string PRDCODE)
        {
            try
            {

                // The query filters by the CodePrd field; the PRDCODE argument is not read. The
                // column order fixes the indexes used below.
                SQL = " Select PrdCode, Unit, PackSize, TaxCodeS, TaxOnS, TaxMrpTypeS, ExcCodeS, ExciseOnS, ExciseMrpTypeS, Mrp, Product from V_ProMas "
                    + " Where PrdCode = '" + SqlText(CodePrd) + "' ";
                DataTable dtPrd = GeneralClass.SelectionQuery(SQL);
                CodePrd = dtPrd.Rows[0][0].ToString();
                Unit = dtPrd.Rows[0][1].ToString();
                lblPackSize.Text = dtPrd.Rows[0][2].ToString();
                CodeOfPrdTax = dtPrd.Rows[0][3].ToString();
                cbTaxOn.Text = dtPrd.Rows[0][4].ToString();
                cbTaxMrpType.Text = dtPrd.Rows[0][5].ToString();
                CodeOfPrdExc = dtPrd.Rows[0][6].ToString();
                // Only under CompTaxType "PROD" does the product's own tax and excise name and
                // rate come from mTax and mExcise by code. Otherwise those controls keep what they
                // held.
                if (GeneralClass.CompTaxType == "PROD")
                {
                    cbProductTax.Text = GeneralClass.FindCode("Select TaxName from mTax where TaxCode='" + SqlText(CodeOfPrdTax) + "'", "mTax");
                    txtProductTax.Text = GeneralClass.FindCode("Select TaxPer from mTax where TaxCode='" + SqlText(CodeOfPrdTax) + "'", "mTax");
                    cbProductExcise.Text = GeneralClass.FindCode("Select ExciseName from mExcise where ExcCode='" + SqlText(CodeOfPrdExc) + "'", "mExcise");
                    txtProductExcise.Text = GeneralClass.FindCode("Select TaxPer from mExcise where ExcCode='" + SqlText(CodeOfPrdExc) + "'", "mExcise");
                }
                cbExciseOn.Text = dtPrd.Rows[0][7].ToString();
                cbExciseMRPType.Text = dtPrd.Rows[0][8].ToString();
                txtMRP.Text = dtPrd.Rows[0][9].ToString();
                // An empty MRP is shown as "0.00", so later numeric parsing sees a number.
                if (txtMRP.Text == "")
                    txtMRP.Text = "0.00";
                // The label reads product name, " - ", pack size.
                lblProductWithPack.Text = dtPrd.Rows[0][10].ToString() + " - " + dtPrd.Rows[0][2].ToString();
            }
            catch (Exception) { }
        }
    }
}
