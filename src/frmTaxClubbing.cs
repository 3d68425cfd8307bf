/*
 * Builds a tax summary for a date range in one grid, using a VAT or a GST calculation depending on
 * GeneralClass.TaxPattern. The shortcut keys in ProcessCmdKey and the Enter handlers on the date
 * pickers lead to SHOW, which clears the grid and fills one row per tax ledger or tax master with
 * ledger sums fetched through GeneralClass.SelectionQuery. After its loop, each processing method
 * adds a blue totals row and writes the gap between the tax debit and credit totals into
 * txtBalance with a Dr or Cr suffix. The SQL field holds each query string in turn, and
 * RefreshForm resets the grid and start date on load and on F5.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace DRATAVIO
{
    public partial class frmTaxClubbing : Form, ICommon
    {
        /// <summary>
        /// Released by the Dispose override in the designer part, and only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shared scratch text for every query the form builds; each method overwrites it before
        /// each call, so it holds only the last query sent.
        /// </summary>
        private String SQL = String.Empty;

        public frmTaxClubbing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys handled here return true, so the focused control never sees them; any other key
        /// goes to the base class. For example, Ctrl+H runs SHOW from anywhere on the form, and F5
        /// clears the grid.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5:
                    RefreshForm();
                    break;

                case Keys.Control | Keys.S:
                    SAVE();
                    break;

                case Keys.Control | Keys.M:
                    MODIFY();
                    break;

                case Keys.Control | Keys.D:
                    DELETE();
                    break;

                case Keys.Control | Keys.X:
                    CLOSE();
                    break;

                case Keys.Control | Keys.L:
                    LIST();
                    break;

                case Keys.Control | Keys.H:
                    SHOW();
                    break;

                case Keys.Control | Keys.P:
                    PRINT();
                    break;

                default:
                    return base.ProcessCmdKey(ref msg, keyData);
            }

            return true;
        }

        /// <summary>
        /// Sets a fixed position on screen, then calls RefreshForm so the grid starts empty and the
        /// From date starts at the financial year start.
        /// </summary>
        private void frmTaxClubbing_Load(object sender, EventArgs e)
        {
            this.Top = 3;
            this.Left = 65;
            RefreshForm();
        }

        /// <summary>
        /// Replaces the designer's From date with GeneralClass.FinYrSt and leaves the To date as it
        /// is, so each refresh keeps the end of the range the user chose.
        /// </summary>
        public void RefreshForm()
        {
            dataGridView1.Rows.Clear();
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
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
        /// The comparison is an exact, case-sensitive string match on "VAT"; any other value,
        /// including null, takes the GST path.
        /// </summary>
        public void SHOW()
        {
            if (GeneralClass.TaxPattern == "VAT")
                ProcessDataVAT();
            else
                ProcessDataGST();
        }

        public void PRINT()
        {
        }

        /// <summary>
        /// Runs two grouped queries, one over purchase-tax ledger groups and one over sales-tax
        /// ledger groups. Each sums credit and debit per ledger within the inclusive date range for
        /// the current company and leaves out tax-adjustment journals.
        /// </summary>
        private void ProcessDataVAT()
        {
            dataGridView1.Rows.Clear();
            SQL = " Select PLLdgCode, Party, SUM(PLCredit) as Credit, SUM(PLDebit) as Debit from tPartyLedger Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                    " Where GroupName IN ('PURCHASE TAX (LOCAL)','PURCHASE TAX (CENTRAL)') and PLTranDate between '" +
                    dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tPartyLedger.CompId='" + GeneralClass.CompID + "'" +
                    " and PlTranType != 'Journal (Tax Adjustment)' Group by PLLdgCode, Party Order by Party ";
            DataTable DTTaxP = GeneralClass.SelectionQuery(SQL);
            SQL = " Select PLLdgCode, Party, SUM(PLCredit) as Credit, SUM(PLDebit) as Debit from tPartyLedger Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                    " Where GroupName IN ('SALES TAX (LOCAL)','SALES TAX (CENTRAL)') and PLTranDate between '" +
                    dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tPartyLedger.CompId='" + GeneralClass.CompID + "'" +
                    " and PlTranType != 'Journal (Tax Adjustment)' Group by PLLdgCode, Party Order by Party ";
            DataTable DTTaxS = GeneralClass.SelectionQuery(SQL);

            // DTTax is the same object as DTTaxS, so Merge brings the purchase rows into the sales
            // table and the loop walks both sets, sales rows first.
            DataTable DTTax = DTTaxS; DTTax.Merge(DTTaxP);
            // Sr is both the serial shown in column 0 and the row index. This works because the
            // grid was cleared above, so each Rows.Add places the new row at index Sr.
            int Sr = 0;
            foreach (DataRow DRow in DTTax.AsEnumerable())
            {
                dataGridView1.Rows.Add();
                dataGridView1.Rows[Sr].Cells[0].Value = (Sr + 1).ToString();
                // Column 1 is the hidden Code column and keeps the ledger code, which the lookup
                // below reads back. Columns 5 and 6 take the ledger's tax credit and debit sums.
                dataGridView1.Rows[Sr].Cells[1].Value = DRow[0].ToString();
                dataGridView1.Rows[Sr].Cells[2].Value = DRow[1].ToString();
                dataGridView1.Rows[Sr].Cells[5].Value = DRow[2].ToString();
                dataGridView1.Rows[Sr].Cells[6].Value = DRow[3].ToString();

                // Finds the mTax Amount value whose Tax field equals this ledger code. That value
                // is the ledger whose sums fill the "On Amount" columns 3 and 4.
                String Amt = GeneralClass.FindCode("Select Amount from mTax Where Tax='" + dataGridView1.Rows[Sr].Cells[1].Value.ToString() + "' ", "mTax");

                double TaxCredit = 0, TaxDebit = 0;
                // This sum uses the same dates and company but has no transaction-type filter, so
                // tax-adjustment journals on the amount ledger are counted here.
                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + Amt + "' and PlTranDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" +
                                    dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DataTable DT1 = GeneralClass.SelectionQuery(SQL);
                // A SUM over no matching rows still returns one row of NULLs, so the DBNull check
                // leaves both amounts at 0.
                if (!(DT1.Rows[0][0] is DBNull) && DT1.Rows.Count > 0)
                {
                    TaxCredit = Convert.ToDouble(DT1.Rows[0][0]);
                    TaxDebit = Convert.ToDouble(DT1.Rows[0][1]);
                }
                // Values are stored as text, and the totals below parse them back to numbers.
                dataGridView1.Rows[Sr].Cells[3].Value = TaxCredit.ToString();
                dataGridView1.Rows[Sr].Cells[4].Value = TaxDebit.ToString();

                Sr++;
            }

            double SrTaxCr, TaxCr;
            double SrTaxDr, TaxDr;
            // These sums run before the totals row is added, so they cover only the ledger rows.
            // Cells hold strings and Convert.ToDouble parses them with the current culture.
            SrTaxCr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[3].Value)));
            SrTaxDr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value)));
            TaxCr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value)));
            TaxDr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[6].Value)));

            // The totals row is added at index Sr, just after the last ledger row, with columns 0
            // to 2 left empty. For example, tax credits of 10.5 and 4.25 give 14.75 in column 5.
            dataGridView1.Rows.Add();
            dataGridView1.Rows[Sr].Cells[3].Value = Math.Round(SrTaxCr, 2).ToString();
            dataGridView1.Rows[Sr].Cells[4].Value = Math.Round(SrTaxDr, 2).ToString();
            dataGridView1.Rows[Sr].Cells[5].Value = Math.Round(TaxCr, 2).ToString();
            dataGridView1.Rows[Sr].Cells[6].Value = Math.Round(TaxDr, 2).ToString();
            dataGridView1.Rows[Sr].DefaultCellStyle.BackColor = Color.Blue;
            dataGridView1.Rows[Sr].DefaultCellStyle.ForeColor = Color.White;
            // Column alignment is set again on every run: the hidden code column is centred and
            // the four amount columns are right-aligned.
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            String CrDr = "";
            // The balance uses only the tax totals in columns 5 and 6, converted to decimal before
            // subtracting and rounded to two places. For example, TaxDr 120.456 and TaxCr 100.2
            // give "20.26 Dr"; equal totals fall on the Dr side.
            if (TaxDr >= TaxCr) CrDr = (Math.Round(Convert.ToDecimal(TaxDr) - Convert.ToDecimal(TaxCr), 2)).ToString() + " Dr";
            else CrDr = (Math.Round(Convert.ToDecimal(TaxCr) - Convert.ToDecimal(TaxDr), 2)).ToString() + " Cr";
            txtBalance.Text = CrDr;
        }

        /// <summary>
        /// Loads the tax masters ordered by type and rate. When JointMastersReqrd is exactly
        /// "False", masters from all companies are read; any other value limits them to the current
        /// company.
        /// </summary>
        private void ProcessDataGST()
        {
            dataGridView1.Rows.Clear();
            if (GeneralClass.JointMastersReqrd == "False") SQL = " Select TaxCode,  TaxName, TaxType, TaxPer, Amount, Tax, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode, " +
                                                                 " TaxPerSgst, TaxPerCgst, TaxPerIgst from mTax Order By TaxType, TaxPer ";
            else SQL = " Select TaxCode,  TaxName, TaxType, TaxPer, Amount, Tax, CgstAmtCode, CgstTaxCode, IgstAmtCode, IgstTaxCode,  TaxPerSgst, TaxPerCgst, TaxPerIgst" +
                       " from mTax Where CompId='" + GeneralClass.CompID + "' Order By TaxType, TaxPer ";

            DataTable DT = GeneralClass.SelectionQuery(SQL);

            // Only tax masters whose TaxName contains "GST" are kept, and the match is
            // case-sensitive. When no row matches, an empty table with the same columns is
            // used.
            var GstRows = DT.AsEnumerable().Where(r => r["TaxName"].ToString().Contains("GST"));
            DataTable DTTaxCurr = GstRows.Any() ? GstRows.CopyToDataTable() : DT.Clone();
            int Sr = 0;
            foreach (DataRow DRow in DTTaxCurr.AsEnumerable())
            {
                // Cells 3 to 6 are first set to 0, so each column has a parsable value before the
                // ledger sums below replace it.
                dataGridView1.Rows.Add();
                dataGridView1.Rows[Sr].Cells[0].Value = (Sr + 1).ToString();
                dataGridView1.Rows[Sr].Cells[1].Value = DRow[0].ToString();
                dataGridView1.Rows[Sr].Cells[2].Value = DRow[1].ToString();
                dataGridView1.Rows[Sr].Cells[3].Value = 0;
                dataGridView1.Rows[Sr].Cells[4].Value = 0;
                dataGridView1.Rows[Sr].Cells[5].Value = 0;
                dataGridView1.Rows[Sr].Cells[6].Value = 0;

                // Each master links three amount ledgers (Amount, CgstAmtCode, IgstAmtCode) and
                // three tax ledgers (Tax, CgstTaxCode, IgstTaxCode). The six queries below add the
                // first three into the Amt totals and the last three into the Tax totals, all over
                // the same dates and company with no transaction-type filter.
                decimal AmtCredit = 0, AmtDebit = 0, TaxCredit = 0, TaxDebit = 0;
                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + DRow["Amount"].ToString() + "' and PlTranDate " +
                      " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'" +
                      " and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DataTable DT1 = GeneralClass.SelectionQuery(SQL);
                // Only the credit sum is checked, because SUM returns NULL for both columns
                // together when no ledger rows match.
                if (!(DT1.Rows[0][0] is DBNull))
                {
                    // For example, an Amount ledger credit of 1000 plus a CGST amount ledger
                    // credit of 500 and no IGST rows gives AmtCredit 1500.
                    AmtCredit = AmtCredit + Convert.ToDecimal(DT1.Rows[0][0]);
                    AmtDebit = AmtDebit + Convert.ToDecimal(DT1.Rows[0][1]);
                }

                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + DRow["CgstAmtCode"].ToString() + "' and PlTranDate " +
                      " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'" +
                      " and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DT1 = GeneralClass.SelectionQuery(SQL);
                if (!(DT1.Rows[0][0] is DBNull))
                {
                    AmtCredit = AmtCredit + Convert.ToDecimal(DT1.Rows[0][0]);
                    AmtDebit = AmtDebit + Convert.ToDecimal(DT1.Rows[0][1]);
                }

                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + DRow["IgstAmtCode"].ToString() + "' and PlTranDate " +
                      " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'" +
                      " and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DT1 = GeneralClass.SelectionQuery(SQL);
                if (!(DT1.Rows[0][0] is DBNull))
                {
                    AmtCredit = AmtCredit + Convert.ToDecimal(DT1.Rows[0][0]);
                    AmtDebit = AmtDebit + Convert.ToDecimal(DT1.Rows[0][1]);
                }

                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + DRow["Tax"].ToString() + "' and PlTranDate " +
                      " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'" +
                      " and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DT1 = GeneralClass.SelectionQuery(SQL);
                if (!(DT1.Rows[0][0] is DBNull))
                {
                    TaxCredit = TaxCredit + Convert.ToDecimal(DT1.Rows[0][0]);
                    TaxDebit = TaxDebit + Convert.ToDecimal(DT1.Rows[0][1]);
                }

                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + DRow["CgstTaxCode"].ToString() + "' and PlTranDate " +
                      " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'" +
                      " and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DT1 = GeneralClass.SelectionQuery(SQL);
                if (!(DT1.Rows[0][0] is DBNull))
                {
                    TaxCredit = TaxCredit + Convert.ToDecimal(DT1.Rows[0][0]);
                    TaxDebit = TaxDebit + Convert.ToDecimal(DT1.Rows[0][1]);
                }

                SQL = " Select SUM(PlCredit), SUM(PlDebit) from tPartyLedger Where PLLdgCode='" + DRow["IgstTaxCode"].ToString() + "' and PlTranDate " +
                      " between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'" +
                      " and tPartyLedger.CompId='" + GeneralClass.CompID + "' ";

                DT1 = GeneralClass.SelectionQuery(SQL);
                if (!(DT1.Rows[0][0] is DBNull))
                {
                    TaxCredit = TaxCredit + Convert.ToDecimal(DT1.Rows[0][0]);
                    TaxDebit = TaxDebit + Convert.ToDecimal(DT1.Rows[0][1]);
                }

                // Written as decimal text so the totals below can parse it; these writes replace
                // the zeros set at the start of the row.
                dataGridView1.Rows[Sr].Cells[3].Value = AmtCredit.ToString(); dataGridView1.Rows[Sr].Cells[4].Value = AmtDebit.ToString();
                dataGridView1.Rows[Sr].Cells[5].Value = TaxCredit.ToString(); dataGridView1.Rows[Sr].Cells[6].Value = TaxDebit.ToString();

                Sr++;
            }
            double SrTaxCr, TaxCr;
            double SrTaxDr, TaxDr;
            SrTaxCr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[3].Value)));
            SrTaxDr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[4].Value)));
            TaxCr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[5].Value)));
            TaxDr = Convert.ToDouble(dataGridView1.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[6].Value)));

            // The totals row follows the same layout as the VAT path: it sits at index Sr, just
            // after the last master row, and is styled in blue.
            dataGridView1.Rows.Add();
            dataGridView1.Rows[Sr].Cells[3].Value = Math.Round(SrTaxCr, 2).ToString();
            dataGridView1.Rows[Sr].Cells[4].Value = Math.Round(SrTaxDr, 2).ToString();
            dataGridView1.Rows[Sr].Cells[5].Value = Math.Round(TaxCr, 2).ToString();
            dataGridView1.Rows[Sr].Cells[6].Value = Math.Round(TaxDr, 2).ToString();
            dataGridView1.Rows[Sr].DefaultCellStyle.BackColor = Color.Blue;
            dataGridView1.Rows[Sr].DefaultCellStyle.ForeColor = Color.White;
            dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            String CrDr = "";
            // Same balance rule as the VAT path: the tax debit total minus the tax credit total,
            // labelled Dr when debits are greater or equal, otherwise the reverse difference
            // labelled Cr.
            if (TaxDr >= TaxCr) CrDr = (Math.Round(Convert.ToDecimal(TaxDr) - Convert.ToDecimal(TaxCr), 2)).ToString() + " Dr";
            else CrDr = (Math.Round(Convert.ToDecimal(TaxCr) - Convert.ToDecimal(TaxDr), 2)).ToString() + " Cr";
            txtBalance.Text = CrDr;
        }

        /// <summary>
        /// Pressing Enter in the From date moves focus to the To date, so the range can be typed
        /// without the mouse.
        /// </summary>
        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBillsTo.Focus();
        }

        /// <summary>
        /// Pressing Enter in the To date runs the report at once through SHOW.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) SHOW();
        }
    }
}
