/*
 * Returns material against a job issue. Picking an issue loads dtIssued with each issued
 * product/batch and the quantity still returnable, which feeds the product list and the batch box.
 * Validation recomputes those balances from the database and sums the grid per product/batch
 * before comparing. WriteRows stores the header, the lines and a stock posting per line,
 * DeleteRows removes them, and OpenEntry reloads the issue before refilling the grid.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Return Against Issue: raw material a job did not use, back into the store
    /// (tPrnReturn, JR/0001 …, against a job issue's IssueNo; tPrnReturnDetails a line), into stock
    /// in tProductLedger as "Job Return". The products offered are the issue's, or every product
    /// when the setting "All Products Should Show In Material Return Ag. Issue" is ticked
    /// (GeneralClass.AllProductsShouldShowInMaterialReturnAgIssueReqrd). An issued product/batch
    /// comes back at most as much as was issued less its earlier returns.
    /// </summary>
    public partial class frmPrintingReturnAgainstIssue : MfgEntryBase
    {
        /// <summary>
        /// Ledger transaction type passed to both PostStock and DeleteStock, so the rows written on
        /// save are the ones removed on delete.
        /// </summary>
        private const string TranType = "Job Return";
        /// <summary>
        /// Balances of the selected issue, rebuilt whenever the issue changes and read by the
        /// product handler to find a batch.
        /// </summary>
        private DataTable dtIssued = new DataTable();

        public frmPrintingReturnAgainstIssue() : base("Return Against Issue", "RETURN AGAINST ISSUE", "JR/", "tPrnReturn", "RetSno")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            fillProducts();
        }

        protected override void ClearEntry()
        {
            cbIssue.Items.Clear();
            foreach (DataRow r in Query(" Select IssueNo from tPrnIssue Where CompId=? and FnYrCode=? Order By IssSno ", GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                cbIssue.Items.Add(r["IssueNo"].ToString());
            cbIssue.Text = "";
            cbProduct.Items.Clear();
            dtIssued.Clear();
            ClearLine();
        }

        private void ClearLine()
        {
            cbProduct.SelectedIndex = -1;
            cbProduct.Text = "";
            txtBatchNo.Text = "";
            txtQty.Text = "";
        }

        /// <summary>
        /// The issue's products and batches with the quantity that may still come back: issued less
        /// the returns other than this one.
        /// </summary>
        private DataTable Issued(string issueNo)
        {
            // Issue lines are summed per product and batch, so an issue with 60 and 40 of the same
            // batch gives one row of 100.
            DataTable dt = Query(" Select IssPrdCode, IssBatchNo, SUM(IssueQty) as Issued from tPrnIssueDetails Where IssueNo=? and CompID=? Group By IssPrdCode, IssBatchNo ", issueNo, GeneralClass.CompID);
            // Returns against the same issue are summed per product and batch; when StatusCheck is
            // true the entry numbered in txtNo is left out, so reopening a return does not count
            // its own lines against itself.
            DataTable dtRet = Query(" Select RetPrdCode, RetBatchNo, SUM(RetQty) as Returned from tPrnReturnDetails Join tPrnReturn on tPrnReturnDetails.RetNo=tPrnReturn.RetNo and tPrnReturnDetails.CompID=tPrnReturn.CompId "
                + " Where IssueNo=? and tPrnReturn.CompId=? and tPrnReturn.RetNo<>? Group By RetPrdCode, RetBatchNo ", issueNo, GeneralClass.CompID, StatusCheck ? txtNo.Text.Trim() : "");
            dt.Columns.Add("Balance", typeof(decimal));
            // Balance is issued less returned for the same code and batch, with no return counting
            // as zero: 100 issued and 30 already returned leaves 70.
            foreach (DataRow r in dt.Rows)
                r["Balance"] = Dec(r["Issued"]) - dtRet.AsEnumerable().Where(x => x["RetPrdCode"].ToString() == r["IssPrdCode"].ToString() && x["RetBatchNo"].ToString() == r["IssBatchNo"].ToString())
                    .Select(x => Dec(x["Returned"])).Sum();
            return dt;
        }

        private void cbIssue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While StatusCheck is true the grid, balances and product list are left as they are.
            if (StatusCheck) return;
            dgv1.Rows.Clear();
            dtIssued = Issued(cbIssue.Text.Trim());
            cbProduct.Items.Clear();
            // With the setting ticked every product is offered, but only issued ones have a
            // balance row to fill a batch or limit the quantity.
            if (GeneralClass.AllProductsShouldShowInMaterialReturnAgIssueReqrd)
                fillProducts(cbProduct);
            else
                foreach (string code in dtIssued.AsEnumerable().Select(r => r["IssPrdCode"].ToString()).Distinct())
                    cbProduct.Items.Add(ProductName(code));
        }

        /// <summary>A product of the issue brings its issued batch.</summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first batch found for the code is filled; a product without an issue row
            // leaves the box empty.
            string code = ProductCode(cbProduct.Text);
            txtBatchNo.Text = dtIssued.AsEnumerable().Where(r => r["IssPrdCode"].ToString() == code).Select(r => r["IssBatchNo"].ToString()).FirstOrDefault() ?? "";
        }

        private void AddLine()
        {
            string code = ProductCode(cbProduct.Text);
            // The product text must be an exact entry of the list, and an empty batch or a
            // quantity of zero or less is refused.
            if (code == "" || !cbProduct.Items.Contains(cbProduct.Text.Trim()) || txtBatchNo.Text.Trim() == "" || Dec(txtQty.Text) <= 0)
            {
                MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            dgv1.Rows.Add(cbProduct.Text.Trim(), txtBatchNo.Text.Trim(), Dec(txtQty.Text), code);
            ClearLine();
            cbProduct.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddLine();
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                AddLine();
        }

        protected override void Validation()
        {
            // The issue text is checked against tPrnIssue, since the combo also accepts typed
            // text.
            if (Query(" Select IssueNo from tPrnIssue Where IssueNo=? and CompId=? ", cbIssue.Text.Trim(), GeneralClass.CompID).Rows.Count == 0)
                throw new Exception("Select Issue Properly");
            if (dgv1.Rows.Count == 0)
                throw new Exception("No Item Added");
            DataTable dt = Issued(cbIssue.Text.Trim());
            // Grid lines are grouped by code and batch so repeats are added together: lines of 40
            // and 35 against a balance of 70 total 75 and are refused.
            foreach (var line in dgv1.Rows.Cast<DataGridViewRow>().GroupBy(g => new { Code = g.Cells["DcPrdCode"].Value.ToString(), Batch = g.Cells["DcBatchNo"].Value.ToString() }))
            {
                DataRow r = dt.AsEnumerable().FirstOrDefault(x => x["IssPrdCode"].ToString() == line.Key.Code && x["IssBatchNo"].ToString() == line.Key.Batch);
                // A line with no matching issue row, possible when all products are offered, is
                // not limited.
                if (r != null && line.Sum(g => Dec(g.Cells["DcQty"].Value)) > (decimal)r["Balance"])
                    throw new Exception("Return Quantity More Than Issued Quantity : " + ProductName(line.Key.Code));
            }
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            Exec(cmd, " Insert into tPrnReturn (CompId, FnYrCode, RetSno, RetNo, RetDate, IssueNo, RetStoreCode) Values (?, ?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, GeneralClass.FnYrCode, Sno, txtNo.Text.Trim(), dtpDate.Value.ToString("yyyy-MM-dd"), cbIssue.Text.Trim(), StoreCode);
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                string code = g.Cells["DcPrdCode"].Value.ToString(), batch = g.Cells["DcBatchNo"].Value.ToString();
                Exec(cmd, " Insert into tPrnReturnDetails (RetPrdCode, RetBatchNo, CompID, FnYrCode, RetNo, RetQty) Values (?, ?, ?, ?, ?, ?) ",
                    code, batch, GeneralClass.CompID, GeneralClass.FnYrCode, txtNo.Text.Trim(), Dec(g.Cells["DcQty"].Value));
                // Each line's quantity goes in the first quantity argument with zero in the
                // second; the conversion form puts its outgoing source quantity in the second.
                PostStock(cmd, TranType, code, batch, Dec(g.Cells["DcQty"].Value), 0);
            }
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // Details go by the same return number, company and year as the header, then the
            // header, then this type's ledger rows.
            Exec(cmd, " Delete from tPrnReturnDetails Where RetNo=? and CompID=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tPrnReturn Where RetNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            DeleteStock(cmd, TranType);
        }

        protected override void OpenEntry(string no)
        {
            // The number must exist for the company and year, since the first row is read without
            // a check.
            DataTable dt = Query(" Select RetSno, RetDate, IssueNo, RetStoreCode from tPrnReturn Where RetNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            Sno = Convert.ToInt32(dt.Rows[0]["RetSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["RetDate"]);
            SetStore(dt.Rows[0]["RetStoreCode"].ToString());
            cbIssue.Text = dt.Rows[0]["IssueNo"].ToString();
            // The handler is called directly to rebuild the balances and product list; it clears
            // the grid, so the lines are added only after it.
            cbIssue_SelectedIndexChanged(cbIssue, EventArgs.Empty);
            foreach (DataRow r in Query(" Select RetPrdCode, RetBatchNo, RetQty from tPrnReturnDetails Where RetNo=? and CompID=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgv1.Rows.Add(ProductName(r["RetPrdCode"].ToString()), r["RetBatchNo"], r["RetQty"], r["RetPrdCode"]);
        }

        protected override DataTable ListRows()
        {
            return Query(" Select RetNo, RetDate as Date, IssueNo from tPrnReturn Where CompId=? and FnYrCode=? Order By RetSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }
    }
}
