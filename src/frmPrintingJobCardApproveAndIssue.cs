/*
 * Builds and saves a raw-material issue against a job card that has no issue yet. ClearEntry lists
 * those cards. Choosing one makes fillMaterials turn each product's formula into required
 * quantities, merged per material, each with a starting batch and its stock that the user may
 * change in the grid. Validation checks the card and the batches before WriteRows saves the
 * header, one detail per grid line and a stock posting for each line with a positive issue.
 * OpenEntry reloads a saved issue with StatusCheck set so the grid is not rebuilt, and CheckInUse
 * blocks changes once the job has transfers or returns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Job Card Approval &amp; Issue: approves a job card by issuing its raw
    /// materials (tPrnIssue, JI/0001 …, with the job card's JcNo). The quantity required of each
    /// material is its formula's quantity (frmPrintingFormulations) times the job quantity over the
    /// formula's base quantity, summed over the card's products; each line is issued from one batch
    /// of the store (tPrnIssueDetails) and goes out of stock in tProductLedger as "Job Issue".
    /// Prints through RptVouchers ("PrnJobAndIssue").
    /// </summary>
    public partial class frmPrintingJobCardApproveAndIssue : MfgEntryBase
    {
        /// <summary>
        /// Posting type shared by WriteRows and DeleteRows, so deleting an issue passes DeleteStock
        /// the same type its stock lines were posted with.
        /// </summary>
        private const string TranType = "Job Issue";

        public frmPrintingJobCardApproveAndIssue() : base("Job Card Approval & Issue", "JOB CARD ISSUE", "JI/", "tPrnIssue", "IssSno")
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
            // There is no financial-year filter here, so a card issued in any year of the company
            // is left out of the list.
            foreach (DataRow r in Query(" Select JcNo from tPrnJobCard Where CompID=? and JcNo not in (Select JcNo from tPrnIssue Where CompId=?) Order By JcSno ", GeneralClass.CompID, GeneralClass.CompID).Rows)
                cbJobCard.Items.Add(r["JcNo"].ToString());
            // The blank text leaves no card chosen and the grid empty until the user picks one.
            cbJobCard.Text = "";
        }

        /// <summary>
        /// The chosen job card's materials: each product's formula lines times its job quantity over
        /// the formula's base quantity, with the first batch of the store that holds stock.
        /// </summary>
        private void fillMaterials()
        {
            dgv1.Rows.Clear();
            // Quantities are summed per product first, so a card that lists the same product on
            // two lines gets one formula expansion over the total.
            DataTable dtJob = Query(" Select JcPrdCode, SUM(JcQuantity) as JobQty from tPrnJobCardDetails Where JcNo=? and CompId=? Group By JcPrdCode ", cbJobCard.Text.Trim(), GeneralClass.CompID);
            foreach (DataRow j in dtJob.Rows)
            {
                DataTable dtFrm = Query(" Select FrmPrdCode, FrmQty, FrmBaseQty from tPrnFormulationDetails Join tPrnFormulation on tPrnFormulationDetails.FrmNo=tPrnFormulation.FrmNo and tPrnFormulationDetails.CompId=tPrnFormulation.CompId "
                    + " Where FrmFinPrdCode=? and tPrnFormulation.CompId=? ", j["JcPrdCode"].ToString(), GeneralClass.CompID);
                // A product without a formula raises a warning and is skipped, while the card's
                // other products still fill the grid.
                if (dtFrm.Rows.Count == 0)
                {
                    MessageBox.Show("Formula Not Found For " + ProductName(j["JcPrdCode"].ToString()), "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                foreach (DataRow f in dtFrm.Rows)
                {
                    // The result is formula qty × job qty ÷ base qty, rounded to 3 places: a
                    // formula of 2.5 per 100 base on a job of 400 gives 2.5 × 400 / 100 = 10.000.
                    decimal req = Math.Round(Dec(f["FrmQty"]) * Dec(j["JobQty"]) / Dec(f["FrmBaseQty"]), 3);
                    string code = f["FrmPrdCode"].ToString();
                    DataGridViewRow there = dgv1.Rows.Cast<DataGridViewRow>().FirstOrDefault(g => g.Cells["DcPrdCode"].Value.ToString() == code);
                    // A material used by more than one product gets a single row, and later
                    // products add their share to both its required and issue quantities, leaving
                    // the batch and stock as first set.
                    if (there != null)
                    {
                        there.Cells["DcReqQty"].Value = Dec(there.Cells["DcReqQty"].Value) + req;
                        there.Cells["DcIssueQty"].Value = Dec(there.Cells["DcIssueQty"].Value) + req;
                        continue;
                    }
                    // A new row takes the first batch StockBatches returns. With none, the batch
                    // is blank and the stock 0, and Validation then asks for a batch before
                    // saving.
                    DataTable dtBatch = StockBatches(code);
                    string batch = dtBatch.Rows.Count > 0 ? dtBatch.Rows[0]["PrdlBatchNo"].ToString() : "";
                    decimal stock = dtBatch.Rows.Count > 0 ? Dec(dtBatch.Rows[0]["Balance"]) : 0;
                    dgv1.Rows.Add(ProductName(code), batch, stock, req, req, code);
                }
            }
        }

        private void cbJobCard_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This is skipped while an entry is being opened, so loading a saved issue does not
            // replace its lines with fresh formula quantities.
            if (!StatusCheck)
                fillMaterials();
        }

        /// <summary>A batch typed in shows its stock.</summary>
        private void dgv1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only an edited batch cell triggers the lookup, and other columns and the header row
            // (index -1) are ignored.
            if (e.RowIndex >= 0 && dgv1.Columns[e.ColumnIndex].Name == "DcBatchNo")
                dgv1.Rows[e.RowIndex].Cells["DcStock"].Value = BatchStock(dgv1.Rows[e.RowIndex].Cells["DcPrdCode"].Value.ToString(), Convert.ToString(dgv1.Rows[e.RowIndex].Cells["DcBatchNo"].Value).Trim());
        }

        protected override void Validation()
        {
            if (Query(" Select JcNo from tPrnJobCard Where JcNo=? and CompID=? ", cbJobCard.Text.Trim(), GeneralClass.CompID).Rows.Count == 0)
                throw new Exception("Select Job Card Properly");
            // For an opened entry the card's existing issue is this one, so the duplicate check
            // runs only for a new entry.
            if (!StatusCheck && Query(" Select IssueNo from tPrnIssue Where JcNo=? and CompId=? ", cbJobCard.Text.Trim(), GeneralClass.CompID).Rows.Count > 0)
                throw new Exception("Job Card Already Approved And Issued");
            // At least one line must issue more than zero.
            if (!dgv1.Rows.Cast<DataGridViewRow>().Any(g => Dec(g.Cells["DcIssueQty"].Value) > 0))
                throw new Exception("No Item Added");
            // A line with zero issue may keep a blank batch, but any line with a positive issue
            // needs one.
            foreach (DataGridViewRow g in dgv1.Rows)
                if (Dec(g.Cells["DcIssueQty"].Value) > 0 && Convert.ToString(g.Cells["DcBatchNo"].Value).Trim() == "")
                    throw new Exception("Enter Batch No. : " + g.Cells["DcProduct"].Value);
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            // The header is written first, then the details with the same command, and the date is
            // stored as a yyyy-MM-dd string.
            Exec(cmd, " Insert into tPrnIssue (CompId, FnYrCode, IssueNo, IssSno, IssueDate, JcNo, IssStoreCode) Values (?, ?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, GeneralClass.FnYrCode, txtNo.Text.Trim(), Sno, dtpDate.Value.ToString("yyyy-MM-dd"), cbJobCard.Text.Trim(), StoreCode);
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                string code = g.Cells["DcPrdCode"].Value.ToString(), batch = Convert.ToString(g.Cells["DcBatchNo"].Value).Trim();
                decimal qty = Dec(g.Cells["DcIssueQty"].Value);
                Exec(cmd, " Insert into tPrnIssueDetails (IssPrdCode, IssBatchNo, CompID, IssReqQty, IssueQty, FnYrCode, IssueNo) Values (?, ?, ?, ?, ?, ?, ?) ",
                    code, batch, GeneralClass.CompID, Dec(g.Cells["DcReqQty"].Value), qty, GeneralClass.FnYrCode, txtNo.Text.Trim());
                // Every grid line is stored, zero ones too, keeping their required quantity, but
                // only positive issues are checked against the chosen batch and posted to stock.
                if (qty <= 0) continue;
                CheckStock(code, batch, qty);
                PostStock(cmd, TranType, code, batch, 0, qty);
            }
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // Details are deleted before the header, and then the stock postings made under
            // TranType are cleared through DeleteStock.
            Exec(cmd, " Delete from tPrnIssueDetails Where IssueNo=? and CompID=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tPrnIssue Where IssueNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            DeleteStock(cmd, TranType);
        }

        /// <summary>An issue whose job has finished goods transferred or material returned stays as it is.</summary>
        protected override void CheckInUse()
        {
            // Transfers are found by job card and returns by issue number, and either one stops
            // the change.
            if (Query(" Select FgtNo from tPrnFinishTransferDetails Where JcNo=? and CompId=? ", cbJobCard.Text.Trim(), GeneralClass.CompID).Rows.Count > 0
                || Query(" Select RetNo from tPrnReturn Where IssueNo=? and CompId=? ", txtNo.Text.Trim(), GeneralClass.CompID).Rows.Count > 0)
                throw new Exception("Job Already In Process ! Can't Change The Issue");
        }

        protected override void OpenEntry(string no)
        {
            // The number must exist for this company and year, because the first row is read
            // without a count check.
            DataTable dt = Query(" Select IssSno, IssueDate, JcNo, IssStoreCode from tPrnIssue Where IssueNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            Sno = Convert.ToInt32(dt.Rows[0]["IssSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["IssueDate"]);
            SetStore(dt.Rows[0]["IssStoreCode"].ToString());
            // This is set before the card text so cbJobCard_SelectedIndexChanged does not rebuild
            // the grid, and it also lets Validation accept this card's own issue.
            StatusCheck = true;
            cbJobCard.Text = dt.Rows[0]["JcNo"].ToString();
            // The stock column is looked up through BatchStock for each saved batch when the entry
            // is opened.
            foreach (DataRow r in Query(" Select IssPrdCode, IssBatchNo, IssReqQty, IssueQty from tPrnIssueDetails Where IssueNo=? and CompID=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgv1.Rows.Add(ProductName(r["IssPrdCode"].ToString()), r["IssBatchNo"], BatchStock(r["IssPrdCode"].ToString(), r["IssBatchNo"].ToString()), r["IssReqQty"], r["IssueQty"], r["IssPrdCode"]);
        }

        protected override DataTable ListRows()
        {
            // Issues are listed newest first by serial.
            return Query(" Select IssueNo, IssueDate as Date, JcNo as JobNo from tPrnIssue Where CompId=? and FnYrCode=? Order By IssSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void PRINT()
        {
            try
            {
                CheckRights("OpPrint");
                // The report receives the voucher number and report name through GeneralClass
                // before it is opened.
                GeneralClass.repvar = NoToPrint();
                GeneralClass.RepVoucName = "PrnJobAndIssue";
                RptVouchers rpt = new RptVouchers();
                rpt.MdiParent = this.MdiParent;
                rpt.Show();
            }
            catch (Exception ex)
            {
                // An exception from any of these steps, the rights check included, is shown as a
                // warning.
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
