/*
 * Records finished goods moving from an issued job card into a store. ClearEntry offers only job
 * cards that still have a pending quantity. Picking one fills the grid with the pending products,
 * and the transfer quantity defaults to the whole pending amount. Validation re-reads the pending
 * amounts before WriteRows inserts the header, the detail lines and the stock postings. OpenEntry
 * sets StatusCheck before it touches the job card box. This makes the selection handler stand
 * aside, and PendingLines then leaves the opened entry's own lines out.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Finish Goods Transfer: a job card's finished goods into the store
    /// (tPrnFinishTransfer, FG/0001 …): per product the batch made, the quantity transferred, the
    /// quantity rejected and the process loss, and a remark (tPrnFinishTransferDetails, with the
    /// job's JcNo). The transferred quantity comes into stock in tProductLedger as "Finish Transfer";
    /// the batch and its remark are what the sale screen offers (frmSale). A job line is pending
    /// while its job quantity is more than its transfers, rejects and losses. Only job cards
    /// already approved and issued are offered. Prints through RptVouchers ("FinishTransferNote").
    /// </summary>
    public partial class frmPrintingFinishGoodsTransfer : MfgEntryBase
    {
        /// <summary>
        /// The same string is handed to PostStock when writing and to DeleteStock when deleting.
        /// </summary>
        private const string TranType = "Finish Transfer";

        public frmPrintingFinishGoodsTransfer() : base("Finish Goods Transfer", "FINISH GOODS TRANSFER", "FG/", "tPrnFinishTransfer", "FgtSno")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            fillProducts();
        }

        protected override void ClearEntry()
        {
            cbJobCard.Items.Clear();
            // Each distinct job card number found in tPrnIssue, in issue order, is tested. It is
            // offered if at least one of its products has a pending quantity above zero. This
            // costs two queries per job card.
            foreach (string jc in Query(" Select JcNo from tPrnIssue Where CompId=? Order By IssSno ", GeneralClass.CompID).AsEnumerable().Select(r => r["JcNo"].ToString()).Distinct())
                if (PendingLines(jc).AsEnumerable().Any(r => (decimal)r["Pending"] > 0))
                    cbJobCard.Items.Add(jc);
            cbJobCard.Text = "";
        }

        /// <summary>The job card's products with the quantity still to be transferred, this transfer's own left out.</summary>
        private DataTable PendingLines(string jcNo)
        {
            DataTable dt = Query(" Select JcPrdCode, SUM(JcQuantity) as JobQty from tPrnJobCardDetails Where JcNo=? and CompId=? Group By JcPrdCode ", jcNo, GeneralClass.CompID);
            DataTable dtFgt = Query(" Select FgtPrdCode, SUM(FgtTransferQty+FgtRejectQty+FgtProcessLossQty) as Done from tPrnFinishTransferDetails Where JcNo=? and CompId=? and FgtNo<>? Group By FgtPrdCode ",
                jcNo, GeneralClass.CompID, StatusCheck ? txtNo.Text.Trim() : "");
            dt.Columns.Add("Pending", typeof(decimal));
            // Pending is the job quantity less everything already transferred, rejected or lost
            // for that product. For example, a job quantity of 100 with 60 transferred, 5 rejected
            // and 5 lost leaves 30. A product with no transfers keeps its full job quantity,
            // because the sum over no rows is 0.
            foreach (DataRow r in dt.Rows)
                r["Pending"] = Dec(r["JobQty"]) - dtFgt.AsEnumerable().Where(f => f["FgtPrdCode"].ToString() == r["JcPrdCode"].ToString()).Select(f => Dec(f["Done"])).Sum();
            return dt;
        }

        private void cbJobCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While an opened entry is shown, the grid must keep its saved lines rather than be
            // rebuilt from the pending amounts.
            if (StatusCheck) return;
            dgv1.Rows.Clear();
            foreach (DataRow r in PendingLines(cbJobCard.Text.Trim()).Rows)
                if ((decimal)r["Pending"] > 0)
                    dgv1.Rows.Add(ProductName(r["JcPrdCode"].ToString()), r["JobQty"], r["Pending"], "", r["Pending"], 0, 0, "", r["JcPrdCode"]);
        }

        protected override void Validation()
        {
            // The job card must also have a row in tPrnIssue, so a number typed into the box that
            // was never issued is refused.
            if (cbJobCard.Text.Trim() == "" || Query(" Select IssueNo from tPrnIssue Where JcNo=? and CompId=? ", cbJobCard.Text.Trim(), GeneralClass.CompID).Rows.Count == 0)
                throw new Exception("Select Job Card Properly");
            if (!dgv1.Rows.Cast<DataGridViewRow>().Any(g => Dec(g.Cells["DcTransferQty"].Value) + Dec(g.Cells["DcRejectQty"].Value) + Dec(g.Cells["DcLossQty"].Value) > 0))
                throw new Exception("No Item Added");
            DataTable dt = PendingLines(cbJobCard.Text.Trim());
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                // Transfer, reject and loss together count against the pending amount. With 30
                // pending, entering 25, 3 and 3 makes 31 and is refused.
                decimal qty = Dec(g.Cells["DcTransferQty"].Value) + Dec(g.Cells["DcRejectQty"].Value) + Dec(g.Cells["DcLossQty"].Value);
                // A batch number is needed only when something is transferred; a line with only
                // rejects or losses may leave it empty.
                if (Dec(g.Cells["DcTransferQty"].Value) > 0 && Convert.ToString(g.Cells["DcBatchNo"].Value).Trim() == "")
                    throw new Exception("Enter Batch No. : " + g.Cells["DcProduct"].Value);
                // If the product is not among the job card's products, the sum over no rows gives
                // 0, and any positive quantity is refused.
                decimal pending = dt.AsEnumerable().Where(r => r["JcPrdCode"].ToString() == g.Cells["DcPrdCode"].Value.ToString()).Select(r => (decimal)r["Pending"]).Sum();
                if (qty > pending)
                    throw new Exception("Quantity More Than Pending Job Quantity : " + g.Cells["DcProduct"].Value);
            }
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            // The date is saved as a yyyy-MM-dd string; Sno and StoreCode come from the shared
            // entry form.
            Exec(cmd, " Insert into tPrnFinishTransfer (FgtNo, CompId, FgtDate, FnYrCode, FgtSno, FgtStoreCode) Values (?, ?, ?, ?, ?, ?) ",
                txtNo.Text.Trim(), GeneralClass.CompID, dtpDate.Value.ToString("yyyy-MM-dd"), GeneralClass.FnYrCode, Sno, StoreCode);
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                decimal qty = Dec(g.Cells["DcTransferQty"].Value);
                // Lines with all three quantities at zero are skipped, matching Validation, which
                // accepts them as well.
                if (qty + Dec(g.Cells["DcRejectQty"].Value) + Dec(g.Cells["DcLossQty"].Value) <= 0) continue;
                string code = g.Cells["DcPrdCode"].Value.ToString(), batch = Convert.ToString(g.Cells["DcBatchNo"].Value).Trim();
                Exec(cmd, " Insert into tPrnFinishTransferDetails (FgtPrdCode, FgtBatchNo, CompId, FgtNo, JcNo, FgtTransferQty, FgtRejectQty, FgtProcessLossQty, FnYrCode, FgtRemarks) Values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                    code, batch, GeneralClass.CompID, txtNo.Text.Trim(), cbJobCard.Text.Trim(), qty, Dec(g.Cells["DcRejectQty"].Value), Dec(g.Cells["DcLossQty"].Value), GeneralClass.FnYrCode,
                    Convert.ToString(g.Cells["DcRemarks"].Value).Trim());
                // Only the transferred quantity goes into stock; rejected and lost quantities are
                // kept in the detail row alone.
                if (qty > 0)
                    PostStock(cmd, TranType, code, batch, qty, 0);
            }
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // The detail rows are deleted before the header, and the stock postings of this type
            // follow.
            Exec(cmd, " Delete from tPrnFinishTransferDetails Where FgtNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tPrnFinishTransfer Where FgtNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            DeleteStock(cmd, TranType);
        }

        protected override void OpenEntry(string no)
        {
            DataTable dt = Query(" Select FgtSno, FgtDate, FgtStoreCode from tPrnFinishTransfer Where FgtNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            Sno = Convert.ToInt32(dt.Rows[0]["FgtSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["FgtDate"]);
            SetStore(dt.Rows[0]["FgtStoreCode"].ToString());
            // StatusCheck is set before cbJobCard.Text is assigned below. This lets the selection
            // handler return at once and makes PendingLines leave this entry out, so the Pending
            // column shows the amount open before this transfer.
            StatusCheck = true;
            DataTable dtDet = Query(" Select FgtPrdCode, FgtBatchNo, JcNo, FgtTransferQty, FgtRejectQty, FgtProcessLossQty, FgtRemarks from tPrnFinishTransferDetails Where FgtNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            // WriteRows gives every line the same JcNo, so the first detail row's job card stands
            // for the whole entry.
            cbJobCard.Text = dtDet.Rows[0]["JcNo"].ToString();
            DataTable dtPending = PendingLines(cbJobCard.Text);
            foreach (DataRow r in dtDet.Rows)
            {
                // First throws if a saved product is missing from the job card's current products.
                DataRow p = dtPending.AsEnumerable().First(x => x["JcPrdCode"].ToString() == r["FgtPrdCode"].ToString());
                dgv1.Rows.Add(ProductName(r["FgtPrdCode"].ToString()), p["JobQty"], p["Pending"], r["FgtBatchNo"], r["FgtTransferQty"], r["FgtRejectQty"], r["FgtProcessLossQty"], r["FgtRemarks"], r["FgtPrdCode"]);
            }
        }

        protected override DataTable ListRows()
        {
            // There is one row per transfer, with its total transferred quantity. FgtSno is in the
            // Group By so that the list can be sorted by it, newest first.
            return Query(" Select tPrnFinishTransfer.FgtNo, FgtDate as Date, JcNo as JobNo, SUM(FgtTransferQty) as Transferred from tPrnFinishTransfer "
                + " Join tPrnFinishTransferDetails on tPrnFinishTransferDetails.FgtNo=tPrnFinishTransfer.FgtNo and tPrnFinishTransferDetails.CompId=tPrnFinishTransfer.CompId "
                + " Where tPrnFinishTransfer.CompId=? and tPrnFinishTransfer.FnYrCode=? Group By tPrnFinishTransfer.FgtNo, FgtDate, JcNo, FgtSno Order By FgtSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void PRINT()
        {
            try
            {
                // A missing right, or any failure while preparing the report, ends in the warning
                // box below, and no report is opened.
                CheckRights("OpPrint");
                GeneralClass.repvar = NoToPrint();
                GeneralClass.RepVoucName = "FinishTransferNote";
                RptVouchers rpt = new RptVouchers();
                rpt.MdiParent = this.MdiParent;
                rpt.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
