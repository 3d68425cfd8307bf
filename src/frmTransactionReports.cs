using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Transactions › Report (ALL-IN-ONE): the sales, purchases, sale returns or purchase returns
    /// of the company's year in a date range, for all parties or one, line by line (Detail) or a
    /// row a bill (Summary, Summary With Party Total), with the number of bills and their totals.
    /// PRINT fills rTransactionDetailReport with the rows shown and opens RptMasters on the report
    /// the choice names: TransactionReport, TransactionReportSummary (all parties),
    /// TransactionReportSummarySingleParty (one party) or TransactionReportSummaryWithPartyTotal,
    /// as frmTransportReports does for the transport registers.
    /// </summary>
    public partial class frmTransactionReports : Form, ICommon
    {
        /// <summary>
        /// Each kind's header and line tables and columns: header, lines, number, date, party,
        /// total, tax, grand total; product, batch, quantity, rate, amount. Index as cbType. A sale's
        /// quantity is its boxes times the product's pieces a box and the loose pieces, as
        /// frmPrintingOrderStatus reads it.
        /// </summary>
        private static readonly string[][] Kinds =
        {
            new[] { "tSale", "tSaleDetail", "SalInvoiceNo", "SalInvoiceDate", "SalLdgCode", "SalTotalAmount", "SalTax", "SalGrandTotal", "SalPrdCode", "SalBatch", "(QtyBox*SalQty)+SalQty2", "SalRate", "SalAmount" },
            new[] { "tPurchase", "tPurchaseDetail", "PurInwardNo", "PurInwardDate", "PurLdgCode", "PurTotalAmount", "PurTax", "PurGrandTotal", "PurPrdCode", "PurBatch", "PurQty", "PurRate", "PurAmount" },
            new[] { "tSaleReturn", "tSaleReturnDetail", "SrtSaleRetNo", "SrtSaleRetDate", "SrtLdgCode", "SrtTotalAmount", "SrtTax", "SrtGrandTotal", "SrtPrdCode", "SrtBatch", "SrtReturnQty", "SrtRate", "SrtAmount" },
            new[] { "tPurReturn", "tPurReturnDetail", "PrtPurRetNo", "PrtPurRetDate", "PrtLdgCode", "PrtTotalAmount", "PrtTax", "PrtGrandTotal", "PrtPrdCode", "PrtBatch", "PrtRetQty", "PrtRate", "PrtAmount" }
        };

        private DataTable dtParties, dtDet;

        public frmTransactionReports()
        {
            InitializeComponent();
        }

        private static DataTable Query(string sql, params object[] values)
        {
            OleDbCommand cmd = new OleDbCommand(sql, GeneralClass.con);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            DataTable dt = new DataTable();
            new OleDbDataAdapter(cmd).Fill(dt);
            return dt;
        }

        private void frmTransactionReports_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                case Keys.Control | Keys.P: PRINT(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        /// <summary>The parties with bills of the chosen kind, after "All".</summary>
        private void fillParties()
        {
            string[] k = Kinds[cbType.SelectedIndex];
            dtParties = Query(" Select Distinct LdgCode, Party from " + k[0] + " Join V_ParMas on " + k[0] + "." + k[4] + "=V_ParMas.LdgCode Where " + k[0] + ".CompId=? Order By Party ", GeneralClass.CompID);
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dtParties.Rows)
                cbParty.Items.Add(r["Party"].ToString());
            cbParty.SelectedIndex = 0;
        }

        public void RefreshForm()
        {
            cbType.SelectedIndex = -1;
            cbType.SelectedIndex = 0;
            cbReportType.SelectedIndex = 0;
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now > GeneralClass.FinyrEnd) dtpBillsTo.Value = GeneralClass.FinyrEnd; else dtpBillsTo.Value = DateTime.Now;
            dgvList.DataSource = null;
            dtDet = null;
            txtNoOfBills.Text = txtTotal.Text = txtTax.Text = txtGrandTotal.Text = "0";
        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbType.SelectedIndex < 0) return;
            dgvList.DataSource = null;
            fillParties();
        }

        /// <summary>
        /// The bills of the kind, dates and party: a row a line for Detail, else a row a bill,
        /// with the party's place and TIN; the totals count each bill once.
        /// </summary>
        public void SHOW()
        {
            string[] k = Kinds[cbType.SelectedIndex];
            string party = cbParty.SelectedIndex > 0 ? dtParties.Rows[cbParty.SelectedIndex - 1]["LdgCode"].ToString() : "";
            string h = k[0], d = k[1];
            string sql = " Select " + h + "." + k[2] + " as BillNo, " + k[3] + " as BillDate, LdgCode, Party, Place, Tin, ";
            if (cbReportType.SelectedIndex == 0)
                sql += " Product, " + k[9] + " as Batch, " + k[10] + " as Qty, " + k[11] + " as Rate, " + k[12] + " as Amount, ";
            sql += k[5] + " as TotalAmt, " + k[6] + " as TaxAmt, " + k[7] + " as GrandAmt from " + h + " Join V_ParMas on " + h + "." + k[4] + "=V_ParMas.LdgCode ";
            if (cbReportType.SelectedIndex == 0)
                sql += " Join " + d + " on " + d + "." + k[2] + "=" + h + "." + k[2] + " and " + d + ".CompId=" + h + ".CompId Left Join V_ProMas on " + d + "." + k[8] + "=V_ProMas.PrdCode ";
            sql += " Where " + h + ".CompId=? and " + h + ".FnYrCode=? and " + k[3] + " Between ? and ? and (?='' or " + k[4] + "=?) ";
            sql += cbReportType.SelectedIndex == 2 ? " Order By Party, " + k[3] + ", BillNo " : " Order By " + k[3] + ", BillNo ";
            dtDet = Query(sql, GeneralClass.CompID, GeneralClass.FnYrCode, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"), party, party);
            dgvList.DataSource = dtDet;
            dgvList.Columns["LdgCode"].Visible = false;
            dgvList.AutoResizeColumns();

            var bills = dtDet.AsEnumerable().GroupBy(r => r["BillNo"].ToString()).Select(g => g.First()).ToList();
            txtNoOfBills.Text = bills.Count.ToString();
            txtTotal.Text = bills.Sum(r => Convert.ToDecimal(r["TotalAmt"])).ToString();
            txtTax.Text = bills.Sum(r => Convert.ToDecimal(r["TaxAmt"])).ToString();
            txtGrandTotal.Text = bills.Sum(r => Convert.ToDecimal(r["GrandAmt"])).ToString();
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
        /// The rows shown into rTransactionDetailReport (the company's earlier rows first removed),
        /// then the viewer on the report of the choice.
        /// </summary>
        public void PRINT()
        {
            if (dtDet == null || dtDet.Rows.Count == 0)
                return;
            OleDbCommand cmd = new OleDbCommand(" Delete from rTransactionDetailReport Where CompId=? ", GeneralClass.con);
            cmd.Parameters.AddWithValue("@p0", GeneralClass.CompID);
            cmd.ExecuteNonQuery();
            bool detail = cbReportType.SelectedIndex == 0;
            foreach (DataRow r in dtDet.Rows)
            {
                cmd = new OleDbCommand(" Insert into rTransactionDetailReport (CompId, FnYrCode, ReportType, DateFrom, DateTo, BillNo, BillDate, LdgCode, Party, Place, TinNo, Product, Batch, Qty, Rate, Amount, "
                    + " TotalAmt, TaxAmt, GrandAmt, NoOfBills, TotTotalAmt, TotTaxAmt, TotGrandAmt) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ", GeneralClass.con);
                object[] values = { GeneralClass.CompID, GeneralClass.FnYrCode, cbType.Text, dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpBillsTo.Value.ToString("yyyy-MM-dd"),
                    r["BillNo"], r["BillDate"], r["LdgCode"], r["Party"], r["Place"], r["Tin"], detail ? r["Product"] : "", detail ? r["Batch"] : "",
                    detail ? r["Qty"] : 0, detail ? r["Rate"] : 0, detail ? r["Amount"] : r["TotalAmt"],
                    r["TotalAmt"], r["TaxAmt"], r["GrandAmt"], Convert.ToInt64(txtNoOfBills.Text), Convert.ToDecimal(txtTotal.Text), Convert.ToDecimal(txtTax.Text), Convert.ToDecimal(txtGrandTotal.Text) };
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
            if (detail)
                GeneralClass.RepVoucName = "TransactionReport";
            else if (cbReportType.SelectedIndex == 2)
                GeneralClass.RepVoucName = "TransactionReportSummaryWithPartyTotal";
            else if (cbParty.SelectedIndex == 0)
                GeneralClass.RepVoucName = "TransactionReportSummary";
            else
                GeneralClass.RepVoucName = "TransactionReportSummarySingleParty";
            RptMasters rptMasters = new RptMasters();
            rptMasters.MdiParent = this.MdiParent;
            rptMasters.Show();
        }

        private void cbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cbParty.Focus();
        }

        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cbReportType.Focus();
        }

        private void cbReportType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBillsFrom.Focus();
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBillsTo.Focus();
        }

        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) SHOW();
        }
    }
}
