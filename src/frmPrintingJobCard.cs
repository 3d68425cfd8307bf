/*
 * Edits job cards. A card is a header with an optional M.R. ledger and remarks, plus grid lines
 * that each tie a sale order line to a job quantity. PendingLines is the core calculation: it
 * takes the order lines whose SoPQty is above zero and subtracts what other job cards already
 * hold. fillOrders, AddOrder, Validation and OpenEntry all read from it. StatusCheck decides
 * whether the card on screen is left out of those sums, so OpenEntry sets it before asking for
 * pending quantities. CheckInUse refuses changes once an issue refers to the card.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Job Card: a job card (tPrnJobCard, JC/0001 …) raised against the sale
    /// order lines still to be put on a job, one tPrnJobCardDetails row a line (order, product,
    /// quantity, two remarks). A line is pending while the order's quantity (SoQty+SoFree) is more
    /// than the job quantities of its cards, as frmPrintingPendingJobAgOrder and
    /// frmPrintingOrderStatus count it. A card once approved and issued
    /// (frmPrintingJobCardApproveAndIssue) is no longer changed.
    /// </summary>
    public partial class frmPrintingJobCard : MfgEntryBase
    {
        /// <summary>
        /// Maps the Party names shown in cbMR to the LdgCode stored in JcMrCode; WriteRows and
        /// OpenEntry convert through it in each direction.
        /// </summary>
        private DataTable dtLedgers;

        public frmPrintingJobCard() : base("Job Card", "JOB CARD", "JC/", "tPrnJobCard", "JcSno", "CompID")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            dtLedgers = Query(" Select Party, LdgCode from mLedger Where CompID=? Order By Party ", GeneralClass.CompID);
            cbMR.Items.Clear();
            // The blank first item lets a card have no M.R.; ClearEntry selects it.
            cbMR.Items.Add("");
            foreach (DataRow r in dtLedgers.Rows)
                cbMR.Items.Add(r["Party"].ToString());
        }

        protected override void ClearEntry()
        {
            cbMR.SelectedIndex = 0;
            txtRemarks.Text = "";
            // The order list is rebuilt, so an order whose lines are now fully on job cards drops
            // out.
            fillOrders();
        }

        /// <summary>
        /// The company's order lines (orders with SoPQty left) with the quantity still to be put on
        /// a job: the order's quantity less the job cards' other than the one on screen.
        /// </summary>
        private DataTable PendingLines(string orderNo)
        {
            // The order quantity includes the free quantity (SoQty+SoFree). Passing "" for orderNo
            // returns the lines of every order, and the order number is passed twice because each
            // ? takes one value.
            DataTable dt = Query(" Select tSaleOrderDetail.SoOrderNo as OrderNo, SoPrdCode, Product, SoQty+SoFree as OrderQty from tSaleOrderDetail "
                + " Join tSaleOrder on tSaleOrderDetail.SoOrderNo=tSaleOrder.SoOrderNo Join V_ProMas on tSaleOrderDetail.SoPrdCode=V_ProMas.PrdCode "
                + " Where SoPQty > 0 and tSaleOrder.CompId=? and (?='' or tSaleOrder.SoOrderNo=?) Order By tSaleOrderDetail.SoOrderNo, Product ",
                GeneralClass.CompID, orderNo, orderNo);
            // The job quantities are summed for the whole company across all years, leaving out
            // the open card's own number when StatusCheck is set.
            DataTable dtJob = Query(" Select SoOrderNo, JcPrdCode, SUM(JcQuantity) as JobQty from tPrnJobCardDetails Where CompId=? and JcNo<>? Group By SoOrderNo, JcPrdCode ",
                GeneralClass.CompID, StatusCheck ? txtNo.Text.Trim() : "");
            dt.Columns.Add("Pending", typeof(decimal));
            foreach (DataRow r in dt.Rows)
            {
                // Take a line for 100 with other cards holding 60 and 30: the pending quantity is
                // 10. A line on no card sums to 0 and stays fully pending. If the cards hold more
                // than the order, the pending quantity is negative.
                decimal job = dtJob.AsEnumerable().Where(j => j["SoOrderNo"].ToString() == r["OrderNo"].ToString() && j["JcPrdCode"].ToString() == r["SoPrdCode"].ToString())
                    .Select(j => Dec(j["JobQty"])).Sum();
                r["Pending"] = Dec(r["OrderQty"]) - job;
            }
            return dt;
        }

        /// <summary>The orders with a line still to be put on a job.</summary>
        private void fillOrders()
        {
            cbOrder.Items.Clear();
            // Only lines with something pending count, and Distinct lists an order once even when
            // several of its lines are pending.
            foreach (string no in PendingLines("").AsEnumerable().Where(r => (decimal)r["Pending"] > 0).Select(r => r["OrderNo"].ToString()).Distinct())
                cbOrder.Items.Add(no);
            cbOrder.Text = "";
        }

        /// <summary>Puts the chosen order's pending lines in the grid, the whole pending quantity on the job.</summary>
        private void AddOrder()
        {
            foreach (DataRow r in PendingLines(cbOrder.Text.Trim()).Rows)
            {
                // Fully covered lines are skipped, and a line already in the grid is not added
                // again, so pressing Add twice does not duplicate it. The job quantity starts at
                // the whole pending quantity, and the user can lower it in the Job Qty column.
                if ((decimal)r["Pending"] <= 0) continue;
                bool there = dgv1.Rows.Cast<DataGridViewRow>().Any(g => g.Cells["DcOrderNo"].Value.ToString() == r["OrderNo"].ToString() && g.Cells["DcPrdCode"].Value.ToString() == r["SoPrdCode"].ToString());
                if (!there)
                    dgv1.Rows.Add(r["OrderNo"], r["Product"], r["Pending"], r["Pending"], "", "", r["SoPrdCode"]);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddOrder();
        }

        private void cbOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                AddOrder();
        }

        protected override void Validation()
        {
            if (dgv1.Rows.Count == 0)
                throw new Exception("No Item Added");
            // A blank M.R. is allowed; otherwise the text must match a ledger's Party exactly.
            if (cbMR.Text.Trim() != "" && !dtLedgers.AsEnumerable().Any(r => r["Party"].ToString() == cbMR.Text))
                throw new Exception("Select M.R. Properly");
            // Pending quantities are recalculated from the database at save time, not taken from
            // the grid's Pending column, so cards saved since the lines were added are counted.
            DataTable dt = PendingLines("");
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                decimal qty = Dec(g.Cells["DcJobQty"].Value);
                if (qty <= 0)
                    throw new Exception("Check Job Quantity : " + g.Cells["DcProduct"].Value);
                // If a line's order is no longer returned (for example, its SoPQty is now 0), the
                // sum is 0 and any job quantity is rejected. With 10 pending, a job quantity of 12
                // fails.
                decimal pending = dt.AsEnumerable().Where(r => r["OrderNo"].ToString() == g.Cells["DcOrderNo"].Value.ToString() && r["SoPrdCode"].ToString() == g.Cells["DcPrdCode"].Value.ToString())
                    .Select(r => (decimal)r["Pending"]).Sum();
                if (qty > pending)
                    throw new Exception("Job Quantity More Than Pending Order Quantity : " + g.Cells["DcProduct"].Value);
            }
        }

        protected override void CheckInUse()
        {
            // Any issue row carrying this card number, in any year, blocks a change.
            if (Query(" Select IssueNo from tPrnIssue Where JcNo=? and CompId=? ", txtNo.Text.Trim(), GeneralClass.CompID).Rows.Count > 0)
                throw new Exception("Job Card Already Approved And Issued");
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            // A blank M.R. name stores an empty code; Validation has already rejected names that
            // match no ledger.
            string mr = dtLedgers.AsEnumerable().Where(r => r["Party"].ToString() == cbMR.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault() ?? "";
            Exec(cmd, " Insert into tPrnJobCard (CompID, FnYrCode, JcSno, JcNo, JcDate, JcRemarks, JcMrCode) Values (?, ?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, GeneralClass.FnYrCode, Sno, txtNo.Text.Trim(), dtpDate.Value.ToString("yyyy-MM-dd"), txtRemarks.Text.Trim(), mr);
            foreach (DataGridViewRow g in dgv1.Rows)
                Exec(cmd, " Insert into tPrnJobCardDetails (JcPrdCode, SoOrderNo, JcNo, JcQuantity, CompId, FnYrCode, JcProdRemarks1, JcProdRemarks2) Values (?, ?, ?, ?, ?, ?, ?, ?) ",
                    g.Cells["DcPrdCode"].Value.ToString(), g.Cells["DcOrderNo"].Value.ToString(), txtNo.Text.Trim(), Dec(g.Cells["DcJobQty"].Value), GeneralClass.CompID, GeneralClass.FnYrCode,
                    Convert.ToString(g.Cells["DcRemarks1"].Value), Convert.ToString(g.Cells["DcRemarks2"].Value));
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // The detail rows are removed before their header.
            Exec(cmd, " Delete from tPrnJobCardDetails Where JcNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tPrnJobCard Where JcNo=? and CompID=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        protected override void OpenEntry(string no)
        {
            DataTable dt = Query(" Select JcSno, JcDate, JcRemarks, JcMrCode from tPrnJobCard Where JcNo=? and CompID=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            Sno = Convert.ToInt32(dt.Rows[0]["JcSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["JcDate"]);
            txtRemarks.Text = dt.Rows[0]["JcRemarks"].ToString();
            // A stored code that matches no ledger shows as a blank M.R.
            cbMR.Text = dtLedgers.AsEnumerable().Where(r => r["LdgCode"].ToString() == dt.Rows[0]["JcMrCode"].ToString()).Select(r => r["Party"].ToString()).FirstOrDefault() ?? "";
            // This is set before PendingLines runs, so the card's own quantities are left out of
            // the job sums. For an order of 100 with this card holding 40 and another holding 50,
            // the Pending column shows 50.
            StatusCheck = true;
            DataTable dtPending = PendingLines("");
            foreach (DataRow r in Query(" Select SoOrderNo, JcPrdCode, Product, JcQuantity, JcProdRemarks1, JcProdRemarks2 from tPrnJobCardDetails Join V_ProMas on tPrnJobCardDetails.JcPrdCode=V_ProMas.PrdCode "
                + " Where JcNo=? and tPrnJobCardDetails.CompId=? and tPrnJobCardDetails.FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
            {
                decimal pending = dtPending.AsEnumerable().Where(p => p["OrderNo"].ToString() == r["SoOrderNo"].ToString() && p["SoPrdCode"].ToString() == r["JcPrdCode"].ToString())
                    .Select(p => (decimal)p["Pending"]).Sum();
                dgv1.Rows.Add(r["SoOrderNo"], r["Product"], pending, r["JcQuantity"], r["JcProdRemarks1"], r["JcProdRemarks2"], r["JcPrdCode"]);
            }
        }

        protected override DataTable ListRows()
        {
            // Headers are joined to their details and grouped, so each card shows its total
            // quantity. JcSno is in the grouping so the list can be ordered by it. A card with no
            // detail rows does not appear.
            return Query(" Select tPrnJobCard.JcNo as JobNo, JcDate as Date, JcRemarks as Remarks, SUM(JcQuantity) as Quantity from tPrnJobCard "
                + " Join tPrnJobCardDetails on tPrnJobCardDetails.JcNo=tPrnJobCard.JcNo and tPrnJobCardDetails.CompId=tPrnJobCard.CompID "
                + " Where tPrnJobCard.CompID=? and tPrnJobCard.FnYrCode=? Group By tPrnJobCard.JcNo, JcDate, JcRemarks, JcSno Order By JcSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }
    }
}
