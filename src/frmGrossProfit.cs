/*
 * Builds a gross-profit report on sales invoices between two picked dates, either one row per
 * invoice line or one row per product, optionally limited to the marketing companies checked in
 * the list. SHOW clears the grid and fills it with one of the two fill methods, chosen by the
 * Summary box. It then calls ForIns, which replaces the contents of rGPsummary with the grid rows.
 * Every query is built into the shared SQL field just before it runs, and the DateFrom/DateTo
 * strings are written into each stored row. Shortcut keys in ProcessCmdKey drive the ICommon
 * methods, and PRINT opens the stock report viewer only in summary mode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DRATAVIO
{
    public partial class frmGrossProfit : Form, ICommon
    {
        #region Decelaration
        /// <summary>
        /// Written as text into every rGPsummary row by ForIns, next to the grid values.
        /// </summary>
        decimal TotSaleBL = 0;
        decimal TotSaleLPL = 0;
        /// <summary>
        /// Shared by fillCompany, both fill methods and ForIns. Each method overwrites it before
        /// running a query, so it only ever holds the last statement built.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// These hold unpadded year-month-day text, e.g. the 5th day of month 4 gives "2013-4-5"
        /// style text. They stay null until SHOW or a picker's Leave sets them, and ForIns stores
        /// "" in that case. The queries themselves format dates separately with "yyyy-MM-dd".
        /// </summary>
        string DateFrom = null;
        string DateTo = null;

        public frmGrossProfit()
        {
            InitializeComponent();
        }
        #endregion

        #region Function
        /// <summary>
        /// Runs before the focused control sees the key. Mapped shortcuts return true, so the
        /// control never gets them; for example, Ctrl+H runs SHOW and F5 runs RefreshForm. Every
        /// other key goes on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;
                case (Keys.S | Keys.Control):
                    SAVE();
                    break;
                case (Keys.M | Keys.Control):
                    MODIFY();
                    break;
                case (Keys.D | Keys.Control):
                    DELETE();
                    break;
                case (Keys.X | Keys.Control):
                    CLOSE();
                    break;
                case (Keys.L | Keys.Control):
                    LIST();
                    break;
                case (Keys.H | Keys.Control):
                    SHOW();
                    break;
                case (Keys.P | Keys.Control):
                    PRINT();
                    break;
                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>
        /// Moves the form to a fixed offset and then resets it, so the company list and the dates
        /// are ready before the first report runs.
        /// </summary>
        private void frmGrossProfit_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Only rows are cleared here; columns stay until the next ClearGrid. fillCompany must run
        /// before chbSelectAll is set, because its CheckedChanged handler ticks whatever items the
        /// list holds at that moment. If the box is already checked, setting it again raises no
        /// CheckedChanged, but the fill methods still take their select-all branch because they
        /// test the box and not the list.
        /// </summary>
        public void RefreshForm()
        {
            dgvDetail.Rows.Clear();
            fillCompany();
            chbSelectAll.Checked = true;
            // While the financial year end is still in the future, both pickers start at today.
            // Otherwise both start at the year-end date, so a closed year opens on its last day.
            if (GeneralClass.FinyrEnd > System.DateTime.Now.Date)
            {
                dtpBillsFrom.Value = System.DateTime.Now.Date;
                dtpBillsTo.Value = System.DateTime.Now.Date;
            }
            else
            {
                dtpBillsFrom.Value = GeneralClass.FinyrEnd;
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            }
            // The BL/LPL total boxes and their labels are shown only when CompType is exactly
            // "WRB".
            if (GeneralClass.CompType != "WRB")
            {
                txtTotalBL.Visible = false;
                txtTotalLPL.Visible = false;
                lblTotalBL.Visible = false;
                lblTotalLPLsale.Visible = false;
            }
            // Both fill methods read chbAddTaxInSaleRate.Checked whether or not the box is
            // visible.
            if (GeneralClass.AddTaxInSaleRateInGrossProfReqrd)
                chbAddTaxInSaleRate.Visible = true;
            else
                chbAddTaxInSaleRate.Visible = false;
        }

        /// <summary>
        /// Lists every marketing company, or only those of the current CompID. The comparison with
        /// "False" is exact and case-sensitive, so any other text, including "false", takes the
        /// filtered branch.
        /// </summary>
        private void fillCompany()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CompanyMkt from mCompanyMkt Order by CompanyMkt ";
            else
                SQL = " Select CompanyMkt from mCompanyMkt Where CompId='" + GeneralClass.CompID + "' Order by CompanyMkt ";

            // The first column of each row becomes an item's text. The list is cleared first, so
            // repeated refreshes don't add duplicates.
            DataTable dtSaleGridFill = SelectionQuery(SQL);
            chlCompany.Items.Clear();
            for (int i = 0; i < dtSaleGridFill.Rows.Count; i++)
            {
                chlCompany.Items.Add(dtSaleGridFill.Rows[i].ItemArray.GetValue(0).ToString());
            }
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
            this.Close();
        }

        public void LIST()
        {
        }

        /// <summary>
        /// Call for Check Grid fill wise
        /// </summary>
        public void SHOW()
        {
            // Kept only for ForIns. The date filters in the fill queries use the picker values
            // directly.
            DateFrom = dtpBillsFrom.Value.Year + "-" + dtpBillsFrom.Value.Month + "-" + dtpBillsFrom.Value.Day;
            DateTo = dtpBillsTo.Value.Year + "-" + dtpBillsTo.Value.Month + "-" + dtpBillsTo.Value.Day;
            // ClearGrid must run before either fill, because each fill adds its nine columns and
            // then addresses cells by index 0 to 8 and rows from index 0.
            if (chbSummary.Checked)
            {
                ClearGrid();
                fillGridSummaryNew();
                ForIns();
            }
            else
            {
                ClearGrid();
                fillGridPartyDetail();
                ForIns();
            }
        }

        /// <summary>
        /// In detail mode this does nothing. The report name goes into GeneralClass.RepVoucName
        /// before the viewer is created and shown.
        /// </summary>
        public void PRINT()
        {
            if (chbSummary.Checked)
            {
                GeneralClass.RepVoucName = "GrossProfitSummary";
                RptStockReports stockReport = new RptStockReports();
                stockReport.MdiParent = this.MdiParent;
                stockReport.Show();
            }
        }

        /// <summary>
        /// Columns are removed from the highest index down, so each RemoveAt index stays valid as
        /// the collection shrinks. The row loop then runs from the last row down to index 1.
        /// </summary>
        private void ClearGrid()
        {
            int i;
            for (i = dgvDetail.ColumnCount; i > 0; i--)
            {
                dgvDetail.Columns.RemoveAt(i - 1);
            }

            for (i = dgvDetail.RowCount - 1; i > 0; i--)
            {
                dgvDetail.Rows.RemoveAt(i);
            }
        }

        /// <summary>
        /// OleDb binds "?" placeholders by position, so values must come in the same order as the
        /// placeholders; the "?" names are ignored. The command uses the shared GeneralClass.con,
        /// and any exception goes back to the caller.
        /// </summary>
        private void InsUpDeleCall(string SQL1, params object[] values)
        {
            OleDbCommand cmdSearch = new OleDbCommand(SQL1);
            cmdSearch.Connection = GeneralClass.con;
            cmdSearch.CommandType = CommandType.Text;
            foreach (object value in values)
                cmdSearch.Parameters.AddWithValue("?", value);
            cmdSearch.ExecuteNonQuery();
        }

        /// <summary>
        /// Fill names its first result table "Table". The lookup "table" still finds it because
        /// DataTableCollection falls back to case-insensitive matching when there is a single
        /// match.
        /// </summary>
        private DataTable SelectionQuery(string SQL1)
        {
            OleDbCommand cmdSearch = new OleDbCommand(SQL1, GeneralClass.con);
            OleDbDataAdapter adapter = new OleDbDataAdapter(cmdSearch);
            DataSet data = new DataSet();
            adapter.Fill(data);
            DataTable table = new DataTable();
            table = data.Tables["table"];
            return table;
        }

        /// <summary>
        /// Produces one row per invoice line. Profit is first worked out per unit as sale rate
        /// minus purchase rate, then multiplied by quantity, and the line profits are summed into
        /// txtTotal.
        /// </summary>
        private void fillGridPartyDetail()
        {
            decimal TotProfit = 0;

            #region Header Defination

            dgvDetail.Columns.Add("Sr.", "Sr.");
            dgvDetail.Columns.Add("BillNo", "Bill No");
            dgvDetail.Columns.Add("ITEM", "Product");
            dgvDetail.Columns.Add("PAck", "Pack Size");
            dgvDetail.Columns.Add("Qty", "Quantity");
            dgvDetail.Columns.Add("Pur.Rate", "Pur.Rate");
            dgvDetail.Columns.Add("SRate", "Sale Rate");
            dgvDetail.Columns.Add("Profit", "Profit");
            dgvDetail.Columns.Add("ProfitPer", "Profit %");

            #endregion

            DataTable dtSaleDet = null, dtSale = null;
            // The two branches differ only in the CompanyMkt IN filter. Quantity is
            // SalQty*QtyBox+SalQty2, so 2 boxes of 12 plus 3 loose gives 27. Lines whose quantity
            // is zero are filtered out in SQL, which also keeps the SaleRate division from
            // dividing by zero.
            if (chbSelectAll.Checked)
            {
                SQL = " Select tSaleDetail.SalInvoiceNo, Product, PackSize, Cast(SalQty*QtyBox+SalQty2 as decimal(12,3)) as Qty, Cast(AmtWoTax/(SalQty*QtyBox+SalQty2) as decimal(12,3)) as SaleRate,  tSaleDetail.SalCost as PurcRate, SalDiscPer2, SalDiscPer3, SalDiscRs, SalCashDiscAmtDet, SalOtherDiscAmtDet, ProductType, SalTaxAmt as TaxAmtTot from tSaleDetail "
                    + " Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode "
                    + " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                    + " and  tSaleDetail.CompId='" + GeneralClass.CompID + "' "
                    + " and SalQty*QtyBox+SalQty2 > 0 "
                    + " Order By tSaleDetail.SalInvoiceNo, Product ";
                dtSaleDet = SelectionQuery(SQL);

                SQL = " Select Distinct SalInvoiceNo, SalDiscAmt, SalDiscPer from tSale Where CompId='" + GeneralClass.CompID + "' and SalInvoiceDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' order by SalInvoiceNo ";
                dtSale = SelectionQuery(SQL);
            }
            else
            {
                // Each checked name is quoted, with embedded quotes doubled, and followed by ", ".
                // Checking A and B gives "'A', 'B', ".
                string CompNames = "";
                for (int i = 0; i < chlCompany.Items.Count; i++)
                {
                    if (chlCompany.GetItemChecked(i))
                        CompNames = CompNames + "'" + chlCompany.Items[i].ToString().Replace("'", "''") + "', ";
                }
                if (CompNames != "")
                {
                    // Trimming the last three characters and then the first one turns "'A', 'B', "
                    // into "A', 'B". The query wraps that in ('…'), which restores ('A', 'B').
                    // With nothing checked, both trims are skipped.
                    CompNames = CompNames.ToString().Substring(0, CompNames.ToString().Length - 3);
                    CompNames = CompNames.ToString().Substring(1, CompNames.ToString().Length - 1);
                }
                SQL = " Select tSaleDetail.SalInvoiceNo, Product, PackSize, Cast(SalQty*QtyBox+SalQty2 as decimal(12,3)) as Qty, Cast(AmtWoTax/(SalQty*QtyBox+SalQty2) as decimal(12,3)) as SaleRate,  tSaleDetail.SalCost as PurcRate, SalDiscPer2, SalDiscPer3, SalDiscRs, SalCashDiscAmtDet, SalOtherDiscAmtDet, ProductType, SalTaxAmt as TaxAmtTot from tSaleDetail "
                    + " Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode Join V_ProMas on tSaleDetail.SalPrdCode=V_ProMas.PrdCode "
                    + " Where SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                    + " and  tSaleDetail.CompId='" + GeneralClass.CompID + "' "
                    + " and CompanyMkt IN ('" + CompNames + "')"
                    + " and SalQty*QtyBox+SalQty2 > 0 "
                    + " Order By tSaleDetail.SalInvoiceNo, Product ";
                dtSaleDet = SelectionQuery(SQL);

                SQL = " Select Distinct SalInvoiceNo, SalDiscAmt, SalDiscPer from tSale Where CompId='" + GeneralClass.CompID + "' and SalInvoiceDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By SalInvoiceNo ";
                dtSale = SelectionQuery(SQL);
            }

            for (int i = 0; i < dtSaleDet.Rows.Count; i++)
            {
                // Rows with zero quantity are skipped again here, using the Qty column (index 3).
                if (Convert.ToSingle(dtSaleDet.Rows[i][3]) > 0)
                {
                    dgvDetail.Rows.Add();
                    // RowCount is read after Add, so the serial numbers start at 1.
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[0].Value = dgvDetail.RowCount.ToString();
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[1].Value = dtSaleDet.Rows[i][0];
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[2].Value = dtSaleDet.Rows[i][1];
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[3].Value = dtSaleDet.Rows[i][2];
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[4].Value = dtSaleDet.Rows[i][3];
                    // Cell 6 (sale rate) comes from query column 4 and cell 5 (purchase rate) from
                    // query column 5, so the grid order differs from the select list.
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = Math.Round(Convert.ToDecimal(dtSaleDet.Rows[i][4]), 3);

                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value = Math.Round(Convert.ToDouble(dtSaleDet.Rows[i][5]), 3);

                    // For plywood, the per-unit rate is scaled by the pack size and rounded to 2
                    // places. For example, a rate of 40 with pack size 8 gives 320. PackSize must
                    // convert to a number.
                    if (dtSaleDet.Rows[i]["ProductType"].ToString().Trim().ToUpper().Equals("PLY") && GeneralClass.CompSubType == "Plywood")
                    {
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = Math.Round(Convert.ToDouble(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value) * (Convert.ToDouble(dtSaleDet.Rows[i]["PackSize"])), 2);
                    }

                    if (chbAddTaxInSaleRate.Checked)
                    {
                        // The line's tax amount per unit is added to the rate as it stands. The
                        // result is rounded to 3 places.
                        dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value = Math.Round(Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value) + Convert.ToDecimal(dtSaleDet.Rows[i]["TaxAmtTot"]) / Convert.ToDecimal(dtSaleDet.Rows[i][3]), 3);
                    }

                    // Profit per unit is cell 6 minus cell 5, e.g. 320 − 290 = 30.
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value = Math.Round(Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value) - Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value), 3);

                    // The cases are checked in order: sale rate and purchase rate both zero give
                    // 0; zero profit gives 0; zero purchase rate gives 100; otherwise profit × 100
                    // ÷ purchase rate, e.g. 30 × 100 ÷ 290 = 10.34. The zero tests compare float
                    // conversions of the cells.
                    decimal ProPer = 0;
                    if (Convert.ToSingle(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[6].Value) == 0 && Convert.ToSingle(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value) == 0)
                        ProPer = 0;
                    else if (Convert.ToSingle(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value) == 0)
                        ProPer = 0;
                    else if (Convert.ToSingle(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value) == 0)
                        ProPer = 100;
                    else
                    {
                        ProPer = ((Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value)) * 100) / (Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[5].Value));
                        ProPer = Math.Round(ProPer, 2);
                    }

                    // The percentage is taken from the per-unit profit, so it has to be written
                    // before the next line replaces cell 7 with profit × quantity, e.g. 30 × 27 =
                    // 810.
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[8].Value = ((ProPer).ToString()) + " %";
                    dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value = Math.Round((Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value) * (Convert.ToDecimal(dtSaleDet.Rows[i][3]))), 3);
                    TotProfit = TotProfit + Convert.ToDecimal(dgvDetail.Rows[dgvDetail.RowCount - 1].Cells[7].Value);
                }
            }
            // The per-line profits are rounded to 3 places; the total shown is rounded to 2.
            txtTotal.Text = Math.Round((Convert.ToDecimal(TotProfit)), 2).ToString();

            #region Gid Header text alignment and Column Width

            // Widths and alignments are set after the rows are filled; column 8 keeps its default
            // width.
            dgvDetail.Columns[0].Width = 35;
            dgvDetail.Columns[1].Width = 100;
            dgvDetail.Columns[2].Width = 300;
            dgvDetail.Columns[3].Width = 100;
            dgvDetail.Columns[4].Width = 90;
            dgvDetail.Columns[5].Width = 90;
            dgvDetail.Columns[6].Width = 90;
            dgvDetail.Columns[7].Width = 80;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            #endregion
        }

        /// <summary>
        /// Produces one row per sold product code. Column 6 holds the code and is hidden at the
        /// end.
        /// </summary>
        private void fillGridSummaryNew()
        {
            #region Column Defination for Gird
            dgvDetail.Columns.Add("Sr.", "Sr.");
            dgvDetail.Columns.Add("ITEM", "Product");
            dgvDetail.Columns.Add("PAck", "Pack Size");
            dgvDetail.Columns.Add("Qty", "Quantity");
            dgvDetail.Columns.Add("Cost", "Purc. Rate");
            dgvDetail.Columns.Add("SRate", "Sale Rate");
            dgvDetail.Columns.Add("PrdCode", "PrdCode");
            dgvDetail.Columns.Add("Profit", "Profit");
            dgvDetail.Columns.Add("ProfitPer", "Profit %");
            #endregion

            // The method uses three tables: the product master (name, pack, QtyBox, type),
            // per-product totals from tSaleDetail, and one discount amount per invoice line. In
            // the select-all branch the master is not filtered by company and SalRate averages
            // AmtWoTax per unit. In the filtered branch SalRate averages SalRate less SalDisc
            // percent.
            DataTable dtProMas = null, dtSaleDet = null, dtSale = null;
            if (chbSelectAll.Checked)
            {
                SQL = " Select PrdCode, Product, PackSize, QtyBox, ProductType from V_ProMas Order By Product ";
                dtProMas = GeneralClass.SelectionQuery(SQL);

                // SalQty here is SUM(SalQty)+SUM(SalFree), and Qty2 is SUM(SalQty2). AddProductRow
                // combines them with QtyBox from the master.
                SQL = " Select SalPrdCode, SUM(SalQty)+SUM(SalFree) as SalQty, Cast(AVG(AmtWoTax/(SalQty*QtyBox+SalQty2)) as decimal(12,3)) as SalRate,"
                    + " Cast(AVG(SalCost) as decimal(12,3)) as SalCost, "
                    + " Cast( SUM(((SalRate*(SalQty+SalFree))-(SalRate*(SalQty+SalFree))*SalDisc/100) - SalCost*(SalQty+SalFree)) as decimal(12,3)) as Profit,"
                    + " SUM(SalQty2) as Qty2, SUM(SalTaxAmt) as TaxAmtTot "
                    + " from tSaleDetail Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode"
                    + " Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode Where SalInvoiceDate between "
                    + " '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'"
                    + " and  tSaleDetail.CompID='" + GeneralClass.CompID + "'"
                    + " Group by SalPrdCode Order by SalPrdCode ";
                dtSaleDet = GeneralClass.SelectionQuery(SQL);

                // This query is not grouped, so it returns one TotDisc per invoice line (rate ×
                // quantity × SalDiscPer ÷ 100). AddProductRow adds these up per product.
                SQL = " Select SalPrdCode, ((SalRate * (SalQty*QtyBox+SalQty2))*SalDiscPer/100) as TotDisc "
                    + " from tSaleDetail Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode"
                    + " Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode"
                    + " Where SalInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and "
                    + "'" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tSale.CompID='" + GeneralClass.CompID + "' Order By SalPrdCode ";
                dtSale = GeneralClass.SelectionQuery(SQL);
            }
            else
            {
                string CompNamesAS = "";
                for (int l = 0; l < chlCompany.Items.Count; l++)
                {
                    if (chlCompany.GetItemChecked(l))
                        CompNamesAS = CompNamesAS + "'" + chlCompany.Items[l].ToString().Replace("'", "''") + "', ";
                }
                if (CompNamesAS != "")
                {
                    CompNamesAS = CompNamesAS.ToString().Substring(0, CompNamesAS.ToString().Length - 3);
                    CompNamesAS = CompNamesAS.ToString().Substring(1, CompNamesAS.ToString().Length - 1);
                }
                SQL = " Select PrdCode, Product, PackSize, QtyBox, ProductType from V_ProMas Where CompanyMkt IN ('" + CompNamesAS + "') Order By Product ";
                dtProMas = GeneralClass.SelectionQuery(SQL);

                SQL = " Select SalPrdCode, SUM(SalQty)+SUM(SalFree) as SalQty, Cast(AVG(SalRate- (SalRate*SalDisc/100)) as decimal(12,3)) as SalRate, "
                    + " Cast(AVG(SalCost) as decimal(12,3)) as SalCost, "
                    + " Cast(SUM(((SalRate*(SalQty+SalFree))-(SalRate*(SalQty+SalFree))*SalDisc/100) - SalCost*(SalQty+SalFree)) as decimal(12,3)) as Profit,"
                    + " SUM(SalQty2) as Qty2, SUM(SalTaxAmt) as TaxAmtTot "
                    + " from tSaleDetail Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode Join V_ProMas on"
                    + " tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceDate between"
                    + " '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'"
                    + " and  tSaleDetail.CompID='" + GeneralClass.CompID + "'"
                    + " and CompanyMkt IN ('" + CompNamesAS + "')"
                    + " Group by SalPrdCode Order by SalPrdCode ";
                dtSaleDet = GeneralClass.SelectionQuery(SQL);

                SQL = " Select SalPrdCode, ((SalRate * (SalQty*QtyBox+SalQty2))*SalDiscPer/100) as TotDisc "
                    + " from tSaleDetail Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode Join V_ProMas on"
                    + " tSaleDetail.SalPrdCode=V_ProMas.PrdCode  Where SalInvoiceDate between"
                    + " '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                    + " and tSale.CompID='" + GeneralClass.CompID + "'"
                    + " and CompanyMkt IN ('" + CompNamesAS + "') Order By SalPrdCode ";
                dtSale = GeneralClass.SelectionQuery(SQL);
            }
            #region List all the Prdcodes on Invoices
            // The totals query is grouped by SalPrdCode, so each code already appears once. The
            // codes come in SalPrdCode order.
            List<string> productCodes = dtSaleDet.AsEnumerable()
                              .Select(r => r["SalPrdCode"].ToString())
                              .Distinct()
                              .ToList();
            #endregion

            int i = 0;
            decimal TotProfit = 0;
            // AddProductRow captures i and TotProfit. Rows are added in the order of
            // productCodes, so grid row i always matches the i-th product code.
            Array.ForEach(productCodes.ToArray(), ar => AddProductRow(ar));

            void AddProductRow(string Prd)
            {
                // QtyDet and QtyFree come from the grouped totals, so each First() returns that
                // product's only row.
                decimal ProfitAmt = 0, SaleCost = 0, SaleRate = 0, DiscPer = 0, QtyDet = 0, QtyFree = 0, QtyTotal = 0;
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                // First() throws InvalidOperationException when a sold product code has no row in
                // dtProMas. Every code in productCodes therefore needs a master row.
                dgvDetail.Rows[i].Cells[1].Value = dtProMas.AsEnumerable().Where(r => r["PrdCode"].ToString() == Prd).Select(d => d["Product"].ToString()).First();
                dgvDetail.Rows[i].Cells[2].Value = dtProMas.AsEnumerable().Where(r => r["PrdCode"].ToString() == Prd).Select(d => d["PackSize"].ToString()).First();
                QtyDet = dtSaleDet.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["SalQty"])).First();
                QtyFree = dtSaleDet.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["Qty2"])).First();
                // Total quantity is Qty2 + SalQty × QtyBox. For example, SalQty 5 with QtyBox 10
                // and Qty2 3 gives 53.
                QtyTotal = QtyFree + (QtyDet * (dtProMas.AsEnumerable().Where(r => r["PrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["QtyBox"])).First()));
                dgvDetail.Rows[i].Cells[3].Value = Math.Round(QtyTotal, 2);
                SaleCost = dtSaleDet.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["SalCost"])).First();
                dgvDetail.Rows[i].Cells[4].Value = Math.Round(SaleCost, 3); //Purch Cost
                SaleRate = dtSaleDet.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["SalRate"])).First();

                // For plywood, the rate is scaled by the pack size read back from cell 2, which is
                // text and must convert to a decimal.
                string ProdType = dtProMas.AsEnumerable().Where(r => r["PrdCode"].ToString() == Prd).Select(l => l["ProductType"].ToString()).First();
                if (ProdType.Trim().ToUpper().Equals("PLY") && GeneralClass.CompSubType == "Plywood")
                {
                    SaleRate = SaleRate * (Convert.ToDecimal(dgvDetail.Rows[i].Cells[2].Value));
                }
                // Dividing the product's summed line discounts by the total quantity gives a
                // discount per unit. For example, 106 ÷ 53 = 2, so a rate of 42 shows as 40.
                // Dividing a decimal by a zero quantity throws, and the catch sets the discount to
                // 0.
                decimal Sal = dtSale.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["TotDisc"])).Sum(); //sale Disc Wrt Prd
                try
                {
                    Sal = Sal / Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);  //Disc
                }
                catch (Exception) { Sal = 0; }
                dgvDetail.Rows[i].Cells[5].Value = Math.Round(SaleRate - Sal, 3); //Sale Rate

                if (chbAddTaxInSaleRate.Checked)
                {
                    decimal TaxAmtPerQty = dtSaleDet.AsEnumerable().Where(r => r["SalPrdCode"].ToString() == Prd).Select(d => Convert.ToDecimal(d["TaxAmtTot"])).First();
                    // The tax total is divided by the displayed quantity. A zero quantity adds no
                    // tax, as with the discount above.
                    try
                    {
                        TaxAmtPerQty = TaxAmtPerQty / Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value);  //Tax Amt
                    }
                    catch (DivideByZeroException) { TaxAmtPerQty = 0; }
                    // Tax per unit is added after the discount is taken off, and the sum is
                    // rounded to 3 places.
                    dgvDetail.Rows[i].Cells[5].Value = Math.Round(Convert.ToDecimal(dgvDetail.Rows[i].Cells[5].Value) + TaxAmtPerQty, 3); //Sale Rate add tax amt
                }

                // ForIns does not store this hidden code column.
                dgvDetail.Rows[i].Cells[6].Value = Prd.ToString();
                // Profit is (cell 5 − cell 4) × cell 3 using the rounded cell values. For example,
                // (40 − 35) × 53 = 265.
                ProfitAmt = (Convert.ToDecimal(dgvDetail.Rows[i].Cells[5].Value) - Convert.ToDecimal(dgvDetail.Rows[i].Cells[4].Value)) * (Convert.ToDecimal(dgvDetail.Rows[i].Cells[3].Value));
                dgvDetail.Rows[i].Cells[7].Value = Math.Round(ProfitAmt, 3);
                TotProfit = TotProfit + (Convert.ToDecimal(dgvDetail.Rows[i].Cells[7].Value));
                // The percentage uses the SaleRate variable, which includes any plywood scaling
                // but neither the discount nor the tax added to cell 5. For example, 42 against a
                // cost of 35 gives 20 %. A zero cost gives SaleRate × 100, e.g. 4200 %.
                if (SaleCost == 0)
                    DiscPer = (SaleRate - SaleCost) * 100;
                else
                    DiscPer = ((SaleRate - SaleCost) * 100) / (SaleCost);
                DiscPer = Math.Round(DiscPer, 2);
                dgvDetail.Rows[i].Cells[8].Value = Math.Round(DiscPer, 2) + " %";

                // The grid row index and the serial number both follow i, which relies on
                // ClearGrid having left no rows before the first product.
                i++;
            }

            // Unlike the detail view, this total is not rounded again.
            txtTotal.Text = TotProfit.ToString();

            #region Multi Column for Gird

            dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvDetail.Columns[0].Width = 35;
            dgvDetail.Columns[1].Width = 400;
            dgvDetail.Columns[2].Width = 75;
            dgvDetail.Columns[8].Width = 85;
            // The hidden column still holds the product code in every row.
            dgvDetail.Columns[6].Visible = false;
            #endregion
        }
        #endregion

        #region Events
        /// <summary>
        /// Uses the same unpadded format as SHOW, so leaving a picker refreshes the value that
        /// ForIns stores.
        /// </summary>
        private void dtpBillsFrom_Leave(object sender, EventArgs e)
        {
            DateFrom = dtpBillsFrom.Value.Year + "-" + dtpBillsFrom.Value.Month + "-" + dtpBillsFrom.Value.Day;
        }

        private void dtpBillsTo_Leave(object sender, EventArgs e)
        {
            DateTo = dtpBillsTo.Value.Year + "-" + dtpBillsTo.Value.Month + "-" + dtpBillsTo.Value.Day;
        }

        /// <summary>
        /// Switching between summary and detail re-runs the report at once with the current dates
        /// and companies.
        /// </summary>
        private void chbSummary_CheckedChanged(object sender, EventArgs e)
        {
            SHOW();
        }

        /// <summary>
        /// Every row of rGPsummary is deleted, not just the current CompID's, and then one row is
        /// inserted per grid row. The 13 values are: CompID, cells 0–5, cells 7 and 8, the BL and
        /// LPL totals, and the two dates. The same cell positions are written in both modes, so
        /// their meaning follows the current grid layout. Any exception, such as a null cell value,
        /// is swallowed, and rows inserted before it remain.
        /// </summary>
        public void ForIns()
        {
            try
            {
                SQL = " Delete from rGPsummary ";
                InsUpDeleCall(SQL);
                for (int i = 0; i < dgvDetail.Rows.Count; i++)
                {
                    SQL = " Insert into rGPsummary values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    InsUpDeleCall(SQL, GeneralClass.CompID ?? "", dgvDetail.Rows[i].Cells[0].Value.ToString().Trim(),
                        dgvDetail.Rows[i].Cells[1].Value.ToString().Trim(), dgvDetail.Rows[i].Cells[2].Value.ToString().Trim(),
                        dgvDetail.Rows[i].Cells[3].Value.ToString().Trim(), dgvDetail.Rows[i].Cells[4].Value.ToString().Trim(),
                        dgvDetail.Rows[i].Cells[5].Value.ToString().Trim(), dgvDetail.Rows[i].Cells[7].Value.ToString().Trim(),
                        dgvDetail.Rows[i].Cells[8].Value.ToString().Trim(), TotSaleBL.ToString(), TotSaleLPL.ToString(), DateFrom ?? "", DateTo ?? "");
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The Enter key moves focus along a chain: Select All, company list, From, To, Summary.
        /// Enter on Summary runs SHOW.
        /// </summary>
        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
                dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
                chbSummary.Focus();
        }

        private void chbSummary_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
                SHOW();
        }

        /// <summary>
        /// Sets every item to match the box, which is how the select-all state reaches the list
        /// after RefreshForm.
        /// </summary>
        private void chbSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            int i;
            if (chbSelectAll.Checked)
                for (i = 0; i < chlCompany.Items.Count; i++)
                    chlCompany.SetItemChecked(i, true);
            else
                for (i = 0; i < chlCompany.Items.Count; i++)
                    chlCompany.SetItemChecked(i, false);
        }

        private void chbSelectAll_Enter(object sender, EventArgs e)
        {
            chbSelectAll.ForeColor = Color.DarkOrange;
        }

        private void chbSelectAll_Leave(object sender, EventArgs e)
        {
            chbSelectAll.ForeColor = Color.Black;
        }

        private void chbSelectAll_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
                chlCompany.Focus();
        }

        /// <summary>
        /// The list grows to 222 px while focused, which reaches over the grid below. Leave shrinks
        /// it back to one line.
        /// </summary>
        private void chlCompany_Enter(object sender, EventArgs e)
        {
            chlCompany.Height = 222;
            chlCompany.ForeColor = Color.DarkOrange;
        }

        private void chlCompany_Leave(object sender, EventArgs e)
        {
            chlCompany.Height = 22;
            chlCompany.ForeColor = Color.Black;
        }

        private void chlCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Enter))
                dtpBillsFrom.Focus();
        }

        /// <summary>
        /// Acts only in detail mode, where cell 1 holds the invoice number. The number and the mode
        /// reach frmSale through GeneralClass fields set before it is created. isfromDoubleclick
        /// goes back to false once Show returns. Any exception, such as a missing current row, is
        /// swallowed.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvDetail.CurrentRow.Cells[0].Value.ToString() != null)
                {
                    if (!chbSummary.Checked)
                    {
                        GeneralClass.BillChhNoForOpen = dgvDetail.CurrentRow.Cells[1].Value.ToString();
                        GeneralClass.isfromDoubleclick = true;
                        GeneralClass.BillChallanMode = "Invoice";
                        frmSale Frms = new frmSale();
                        Frms.MdiParent = this.MdiParent;
                        Frms.Show();
                        GeneralClass.isfromDoubleclick = false;
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion
    }
}
