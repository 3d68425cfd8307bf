/*
 * Lists the job card lines still in process for the chosen dates, party and product. RefreshForm
 * resets the dates to the financial year and fills both filters, keeping dtParty and dtProducts in
 * the same order as the combo items after a leading All. SHOW reads those tables by index, loads
 * all issues and summed transfers of the company, and matches them to each job line in memory. F5,
 * Ctrl+H, Ctrl+X and Enter in the To date drive the form.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Reports › Job In Process: the job card lines of a date range (by the
    /// order's party and the product, or all) whose job quantity is not yet all finish-transferred,
    /// rejected or lost (tPrnFinishTransferDetails of the same JcNo), with the job's issue (blank
    /// while the card waits for approval).
    /// </summary>
    public partial class frmPrintingJobInProcess : Form, ICommon
    {
        private DataTable dtParty, dtProducts;

        public frmPrintingJobInProcess()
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

        private void frmPrintingJobInProcess_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        /// <summary>
        /// Handled keys return true so they go no further, and any other key falls to the base
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F5: RefreshForm(); break;
                case Keys.Control | Keys.X: CLOSE(); break;
                case Keys.Control | Keys.H: SHOW(); break;
                default: return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        public void RefreshForm()
        {
            dtpFrom.Value = GeneralClass.FinYrSt;
            // The To date is today, capped at the financial year end.
            dtpTo.Value = DateTime.Now > GeneralClass.FinyrEnd ? GeneralClass.FinyrEnd : DateTime.Now;
            // Only parties and products that appear on job cards are offered, and the party comes
            // from the sale order's ledger.
            dtParty = Query(" Select Distinct LdgCode, Party from tPrnJobCardDetails Join tSaleOrder on tPrnJobCardDetails.SoOrderNo=tSaleOrder.SoOrderNo "
                + " Join mLedger on tSaleOrder.SoLdgCode=mLedger.LdgCode Where tPrnJobCardDetails.CompId=? Order By Party ", GeneralClass.CompID);
            dtProducts = Query(" Select Distinct PrdCode, Product from tPrnJobCardDetails Join V_ProMas on tPrnJobCardDetails.JcPrdCode=V_ProMas.PrdCode Where tPrnJobCardDetails.CompId=? Order By Product ", GeneralClass.CompID);
            cbParty.Items.Clear();
            cbParty.Items.Add("All");
            foreach (DataRow r in dtParty.Rows)
                cbParty.Items.Add(r["Party"].ToString());
            cbProduct.Items.Clear();
            cbProduct.Items.Add("All");
            foreach (DataRow r in dtProducts.Rows)
                cbProduct.Items.Add(r["Product"].ToString());
            // Index 0 is All, so in SHOW the table row of a choice is its index minus one.
            cbParty.SelectedIndex = 0;
            cbProduct.SelectedIndex = 0;
            dgv1.Rows.Clear();
        }

        /// <summary>
        /// Each job line's quantity less its transfers, rejects and losses; the lines with some
        /// left are shown.
        /// </summary>
        public void SHOW()
        {
            dgv1.Rows.Clear();
            // A blank code means All, because the (?='' or ...=?) tests in the query then pass
            // every row.
            string party = cbParty.SelectedIndex > 0 ? dtParty.Rows[cbParty.SelectedIndex - 1]["LdgCode"].ToString() : "";
            string product = cbProduct.SelectedIndex > 0 ? dtProducts.Rows[cbProduct.SelectedIndex - 1]["PrdCode"].ToString() : "";
            // Left joins keep lines with no sale order, shown with a blank party, when the party
            // is All; a party filter drops them because SoLdgCode is then null.
            DataTable dtJob = Query(" Select tPrnJobCard.JcNo, JcDate, tPrnJobCardDetails.SoOrderNo, Party, Product, JcPrdCode, JcQuantity from tPrnJobCardDetails "
                + " Join tPrnJobCard on tPrnJobCardDetails.JcNo=tPrnJobCard.JcNo and tPrnJobCardDetails.CompId=tPrnJobCard.CompID "
                + " Join V_ProMas on tPrnJobCardDetails.JcPrdCode=V_ProMas.PrdCode "
                + " Left Join tSaleOrder on tPrnJobCardDetails.SoOrderNo=tSaleOrder.SoOrderNo Left Join mLedger on tSaleOrder.SoLdgCode=mLedger.LdgCode "
                + " Where tPrnJobCard.CompID=? and JcDate Between ? and ? and (?='' or SoLdgCode=?) and (?='' or JcPrdCode=?) Order By JcDate, JcSno, Product ",
                GeneralClass.CompID, dtpFrom.Value.ToString("yyyy-MM-dd"), dtpTo.Value.ToString("yyyy-MM-dd"), party, party, product, product);
            DataTable dtIssue = Query(" Select JcNo, IssueNo from tPrnIssue Where CompId=? ", GeneralClass.CompID);
            // Transfers, rejects and losses are summed per job card and product, the same key each
            // job line is matched on below.
            DataTable dtFgt = Query(" Select JcNo, FgtPrdCode, SUM(FgtTransferQty) as Transfer, SUM(FgtRejectQty) as Reject, SUM(FgtProcessLossQty) as Loss from tPrnFinishTransferDetails "
                + " Where CompId=? Group By JcNo, FgtPrdCode ", GeneralClass.CompID);
            foreach (DataRow r in dtJob.Rows)
            {
                DataRow f = dtFgt.AsEnumerable().FirstOrDefault(x => x["JcNo"].ToString() == r["JcNo"].ToString() && x["FgtPrdCode"].ToString() == r["JcPrdCode"].ToString());
                decimal transfer = f == null ? 0 : Convert.ToDecimal(f["Transfer"]), reject = f == null ? 0 : Convert.ToDecimal(f["Reject"]), loss = f == null ? 0 : Convert.ToDecimal(f["Loss"]);
                // For example, a job of 1000 with 850 transferred, 30 rejected and 20 lost leaves
                // 100; a line at 0 or below is not shown.
                decimal inProcess = Convert.ToDecimal(r["JcQuantity"]) - transfer - reject - loss;
                if (inProcess <= 0) continue;
                // All issues of the card are joined with commas, and a card with none gets a blank
                // cell.
                string issue = string.Join(", ", dtIssue.AsEnumerable().Where(x => x["JcNo"].ToString() == r["JcNo"].ToString()).Select(x => x["IssueNo"].ToString()));
                // Sr comes from the row count before adding, so numbering runs 1, 2, 3 over the
                // shown lines only.
                dgv1.Rows.Add(dgv1.Rows.Count + 1, r["JcNo"], Convert.ToDateTime(r["JcDate"]).ToString("dd/MM/yyyy"), r["Party"], r["SoOrderNo"], r["Product"], issue,
                    r["JcQuantity"], transfer, reject, loss, inProcess);
            }
            dgv1.AutoResizeColumns();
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

        public void PRINT()
        {
        }

        private void dtpTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the To date runs the report.
            if (e.KeyChar == (char)Keys.Enter)
                SHOW();
        }
    }
}
