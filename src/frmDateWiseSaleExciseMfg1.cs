/*
 * Builds a per-invoice excise breakdown of sales in a date range and copies it to a report table
 * for printing. Enter in the From picker moves focus to To, and Enter in To runs ProcessData.
 * ProcessData runs three queries: line sums for each of two tariff codes, plus the invoice
 * headers. It fills dgvDetail with one row per invoice, appends a totals row, then calls InsData
 * to rewrite rDateWiseSaleExciseMfg1. PRINT only opens RptMasters, so the report shows whatever
 * InsData last wrote. Every query is limited to GeneralClass.CompID and GeneralClass.FnYrCode.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace DRATAVIO
{
    public partial class frmDateWiseSaleExciseMfg1 : Form, ICommon
    {
        /// <summary>
        /// Shared by every query and statement built in ProcessData and InsData, each overwriting
        /// it before use.
        /// </summary>
        string SQL = string.Empty;

        /// <summary>
        /// Invoice headers from the last ProcessData run; grid row i is filled from dtSale row i,
        /// in the same order.
        /// </summary>
        DataTable dtSale = null;

        public frmDateWiseSaleExciseMfg1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// RefreshForm is empty, so the grid stays empty until Enter is pressed in the To picker.
        /// </summary>
        private void frmDateWiseSaleExciseMfg1_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }
        #region ICommon Members
        public void RefreshForm()
        {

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

        public void SHOW()
        {

        }

        public void PRINT()
        {
            // Nothing is recomputed here; if ProcessData has not run in this session, the report
            // shows rows left from an earlier run.
            GeneralClass.RepVoucName = "DateWiseSaleExciseMfg1";
            RptMasters rptShow = new RptMasters() { MdiParent = this.MdiParent };
            rptShow.Show();
        }

        #endregion
        private void ProcessData()
        {
            // Sums quantity and amount per invoice over lines whose product Tarrif is '48192010';
            // these feed the carton columns 5 and 6. Dates are sent as yyyy-MM-dd with the time
            // dropped, and BETWEEN includes both end dates.
            SQL = " Select tSaleDetail.SalInvoiceNo as InvoiceNo, SUM(SalQty) as Qty, SUM(SalAmount) as Amt from tSaleDetail " +
                  " Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode " +
                  " Where Tarrif='48192010' and tSaleDetail.CompID='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                  " and SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                  " Group By tSaleDetail.SalInvoiceNo ";

            DataTable dtCarton = GeneralClass.SelectionQuery(SQL);


            // Same query for Tarrif '48211020'; it feeds the label columns 7 and 8.
            SQL = " Select tSaleDetail.SalInvoiceNo as InvoiceNo, SUM(SalQty) as Qty, SUM(SalAmount) as Amt from tSaleDetail " +
                 " Join tSale on tSaleDetail.SalInvoiceNo=tSale.SalInvoiceNo and tSaleDetail.CompID=tSale.CompID and tSaleDetail.FnYrCode=tSale.FnYrCode Join mProduct on tSaleDetail.SalPrdCode=mProduct.PrdCode " +
                 " Where Tarrif='48211020' and tSaleDetail.CompID='" + GeneralClass.CompID + "' and tSaleDetail.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                 " and SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                 " Group By tSaleDetail.SalInvoiceNo ";

            DataTable dtLable = GeneralClass.SelectionQuery(SQL);


            // One row per invoice header. Other is the sum of the other, freight, misc and
            // round-off charges. Sorting by invoice number sets the grid's row order.
            SQL = " Select SalInvoiceNo, SalInvoiceDate, Party, Tin, SalTax, SalOther+SalFreight+SalMisc+SalRoundOff as Other, SalGrandTotal, LdgCode  from tSale " +
                   "Join mLedger on tSale.SalLdgCode=mLedger.LdgCode " +
                   "Where tSale.CompId='" + GeneralClass.CompID + "' and tSale.FnYrCode='" + GeneralClass.FnYrCode + "' " +
                   " and SalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                   "Order By SalInvoiceNo ";

            dtSale = GeneralClass.SelectionQuery(SQL);
            // Clearing first makes a rerun replace the grid instead of appending to it.
            dgvDetail.Rows.Clear();
            // Declared outside the loop so that afterwards i equals dtSale.Rows.Count, the index
            // the totals row gets at the later Rows.Add.
            int i = 0;
            for (i = 0; i < dtSale.Rows.Count; i++)
            {
                dgvDetail.Rows.Add();
                dgvDetail.Rows[i].Cells[0].Value = (i + 1).ToString();
                dgvDetail.Rows[i].Cells[1].Value = dtSale.Rows[i]["Party"].ToString();
                dgvDetail.Rows[i].Cells[2].Value = dtSale.Rows[i]["Tin"].ToString();
                dgvDetail.Rows[i].Cells[3].Value = dtSale.Rows[i]["SalInvoiceNo"].ToString();
                dgvDetail.Rows[i].Cells[4].Value = Convert.ToDateTime(dtSale.Rows[i]["SalInvoiceDate"]).ToString("dd/MM/yyyy");
                decimal CartonQty = 0, CartonAmt = 0;
                try
                {
                    // Matches on the invoice number text. Single throws when the invoice has no
                    // line for this tariff, or more than one row matches. The catch leaves
                    // quantity and amount at 0, so such an invoice shows zeros here.
                    DataRow dr = dtCarton.AsEnumerable().Where(r => r["InvoiceNo"].ToString() == dgvDetail.Rows[i].Cells[3].Value.ToString()).Single();
                    CartonQty = Convert.ToDecimal(dr["Qty"]);
                    CartonAmt = Convert.ToDecimal(dr["Amt"]);
                }
                catch (Exception) { }
                dgvDetail.Rows[i].Cells[5].Value = Math.Round(CartonQty, 2);
                dgvDetail.Rows[i].Cells[6].Value = Math.Round(CartonAmt, 2);
                decimal LableQty = 0, LableAmt = 0;
                try
                {
                    DataRow dr = dtLable.AsEnumerable().Where(r => r["InvoiceNo"].ToString() == dgvDetail.Rows[i].Cells[3].Value.ToString()).Single();
                    LableQty = Convert.ToDecimal(dr["Qty"]);
                    LableAmt = Convert.ToDecimal(dr["Amt"]);
                }
                catch (Exception) { }
                dgvDetail.Rows[i].Cells[7].Value = Math.Round(LableQty, 2);
                dgvDetail.Rows[i].Cells[8].Value = Math.Round(LableAmt, 2);
                // Example: carton amount 1000 and label amount 400 give a total of 1400, excise of
                // 125.00 and 50.00, and total excise of 175.00.
                dgvDetail.Rows[i].Cells[9].Value = Math.Round(CartonAmt + LableAmt, 2);
                dgvDetail.Rows[i].Cells[10].Value = Math.Round(CartonAmt * Convert.ToDecimal(12.5) / 100, 2);
                dgvDetail.Rows[i].Cells[11].Value = Math.Round(LableAmt * Convert.ToDecimal(12.5) / 100, 2);
                // Adds the two already-rounded excise cells, so the total always equals the sum of
                // the figures shown.
                dgvDetail.Rows[i].Cells[12].Value = Math.Round(Convert.ToDecimal(dgvDetail.Rows[i].Cells[10].Value)
                                                    + Convert.ToDecimal(dgvDetail.Rows[i].Cells[11].Value), 2);
                // Tax, Other and grand total are stored as text; the totals below parse them back
                // with Convert.ToDecimal.
                dgvDetail.Rows[i].Cells[13].Value = dtSale.Rows[i]["SalTax"].ToString();
                dgvDetail.Rows[i].Cells[14].Value = dtSale.Rows[i]["Other"].ToString();
                dgvDetail.Rows[i].Cells[15].Value = dtSale.Rows[i]["SalGrandTotal"].ToString();
                dgvDetail.Rows[i].Cells[16].Value = dtSale.Rows[i]["LdgCode"].ToString();
            }

            // Column totals are summed as decimal over every grid row. The totals row is not added
            // yet, so it is not counted. A null cell converts to 0.
            decimal Qty = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[5].Value)));
            decimal Amt = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[6].Value)));
            decimal LQty = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[7].Value)));
            decimal LAmt = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[8].Value)));
            decimal CAmt = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[9].Value)));

            decimal CExAmt = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[10].Value)));
            decimal LExAmt = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[11].Value)));

            decimal TExAmt = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[12].Value)));
            decimal TVatCst = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[13].Value)));
            decimal Others = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[14].Value)));
            decimal Tot = Convert.ToDecimal(dgvDetail.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[15].Value)));

            // The totals row fills only columns 5 to 15, as strings; party, invoice and ledger
            // cells stay empty.
            dgvDetail.Rows.Add();
            dgvDetail.Rows[i].Cells[5].Value = Math.Round(Qty, 2).ToString();
            dgvDetail.Rows[i].Cells[6].Value = Math.Round(Amt, 2).ToString();
            dgvDetail.Rows[i].Cells[7].Value = Math.Round(LQty, 2).ToString();
            dgvDetail.Rows[i].Cells[8].Value = Math.Round(LAmt, 2).ToString();
            dgvDetail.Rows[i].Cells[9].Value = Math.Round(CAmt, 2).ToString();
            dgvDetail.Rows[i].Cells[10].Value = Math.Round(CExAmt, 2).ToString();
            dgvDetail.Rows[i].Cells[11].Value = Math.Round(LExAmt, 2).ToString();
            dgvDetail.Rows[i].Cells[12].Value = Math.Round(TExAmt, 2).ToString();
            dgvDetail.Rows[i].Cells[13].Value = Math.Round(TVatCst, 2).ToString();
            dgvDetail.Rows[i].Cells[14].Value = Math.Round(Others, 2).ToString();
            dgvDetail.Rows[i].Cells[15].Value = Math.Round(Tot, 2).ToString();


            // Blue with white text sets the totals row apart from the invoice rows.
            dgvDetail.Rows[i].DefaultCellStyle.BackColor = Color.Blue;
            dgvDetail.Rows[i].DefaultCellStyle.ForeColor = Color.White;

            // InsData reads the grid cells, so it must run only after the grid and its totals row
            // are complete.
            InsData();
        }

        private void InsData()
        {
            // Every row of the report table is deleted, with no company or year filter, before
            // this run's rows are inserted.
            SQL = " Delete from rDateWiseSaleExciseMfg1 ";
            GeneralClass.InsUpDeleCall(SQL);

            // Stopping at RowCount - 1 leaves out the totals row. With AllowUserToAddRows false,
            // the grid has no extra new-row line to skip.
            for (int i = 0; i < dgvDetail.RowCount - 1; i++)
            {
                // Column order is company, year, invoice number (quotes doubled), cells 5 to 12,
                // cell 14 (Other), then the from and to dates. Tax in cell 13 and grand total in
                // cell 15 are not stored. Numeric cells are inserted as unquoted text.
                SQL = " Insert Into rDateWiseSaleExciseMfg1 Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "', " +
                       " '" + dgvDetail.Rows[i].Cells[3].Value.ToString().Replace("'", "''") + "', " + dgvDetail.Rows[i].Cells[5].Value + ",  " +
                       dgvDetail.Rows[i].Cells[6].Value + ", " + dgvDetail.Rows[i].Cells[7].Value + ",  " +
                       dgvDetail.Rows[i].Cells[8].Value + ", " + dgvDetail.Rows[i].Cells[9].Value + ",  " +
                       dgvDetail.Rows[i].Cells[10].Value + ", " + dgvDetail.Rows[i].Cells[11].Value + ",  " +
                       dgvDetail.Rows[i].Cells[12].Value + ", " + dgvDetail.Rows[i].Cells[14].Value + ",'" +
                       dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "', '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' ) ";

                GeneralClass.InsUpDeleCall(SQL);
            }
        }

        private void dtpBillsFrom_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the To picker; other keys keep their normal date-picker behaviour.
            if (e.KeyData == Keys.Enter) dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter here is the only trigger that builds the grid and refreshes the report table.
            if (e.KeyData == Keys.Enter) ProcessData();
        }
    }
}
