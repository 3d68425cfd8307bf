using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Stocks › Stock › Product Ledger (and the "Stock Ledger" button): one product's stock
    /// movements (of one batch or all, of the chosen store unless all are ticked) over a period, in
    /// the party ledger's shape: an opening row (in less out before From), every ledger row in date
    /// order with its in, out and running balance, and a total row with the closing balance.
    /// SHOW also fills rProductLedger, which the "ProductLedger" report of RptMasters prints. A
    /// double-click raises ClickFired with the document number (frmPurchase can listen on it to
    /// reopen a bill) and opens the document, as the party ledger and day book do.
    /// </summary>
    public partial class frmProductLedger : StockReportBase
    {
        public delegate void DoubleClickBtn(String Bno);
        public static event DoubleClickBtn ClickFired;

        private DataTable dtProduct = new DataTable();
        private decimal Closing;

        public frmProductLedger() : base(true)
        {
            InitializeComponent();
        }

        protected override string[] TotalColumns { get { return new[] { "Qty In", "Qty Out" }; } }

        protected override string LabelColumn { get { return "Type"; } }

        public override void RefreshForm()
        {
            base.RefreshForm();
            lblBatch.Text = GeneralClass.BatchHeading == null || GeneralClass.BatchHeading.Trim() == "" ? "Batch" : GeneralClass.BatchHeading;
            if (GeneralClass.JointMastersReqrd == "False")
                dtProduct = Query(" Select PrdCode, Product, PackSize from V_ProMas Order By Product, PackSize ");
            else
                dtProduct = Query(" Select PrdCode, Product, PackSize from V_ProMas Where CompId=? Order By Product, PackSize ", GeneralClass.CompID);
            cbProduct.Items.Clear();
            foreach (DataRow r in dtProduct.Rows)
                cbProduct.Items.Add((r["Product"] + " " + r["PackSize"]).Trim());
            cbBatch.Items.Clear();
            cbBatch.Items.Add("All");
            cbBatch.SelectedIndex = 0;
        }

        /// <summary>The batches the chosen product has in the ledger, after "All".</summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbBatch.Items.Clear();
            cbBatch.Items.Add("All");
            if (cbProduct.SelectedIndex >= 0)
                foreach (DataRow r in Query(" Select Distinct PrdlBatchNo from tProductLedger Where PrdlPrdCode=? and CompId=? Order By PrdlBatchNo ",
                    dtProduct.Rows[cbProduct.SelectedIndex]["PrdCode"].ToString(), GeneralClass.CompID).Rows)
                    cbBatch.Items.Add(r[0].ToString());
            cbBatch.SelectedIndex = 0;
        }

        protected override DataTable Fill()
        {
            if (cbProduct.SelectedIndex < 0)
                throw new Exception("Please Select Product");
            string From = dtpBillsFrom.Value.ToString("yyyy-MM-dd");
            List<object> p = new List<object> { dtProduct.Rows[cbProduct.SelectedIndex]["PrdCode"].ToString(), GeneralClass.CompID };
            string Filter = StoreFilter("tProductLedger.StoreCode", p);
            if (cbBatch.SelectedIndex > 0)
            {
                Filter += " and PrdlBatchNo=? ";
                p.Add(cbBatch.Text);
            }
            DataTable dtOpening = Query(" Select SUM(PrdlPurQty)-SUM(PrdlSaleQty) from tProductLedger Where PrdlPrdCode=? and tProductLedger.CompId=? " + Filter
                + " and PrdlTranDate <? ", new List<object>(p) { From }.ToArray());
            p.Add(From);
            p.Add(dtpUpTo.Value.ToString("yyyy-MM-dd"));
            DataTable dt = Query(" Select PrdlTranDate as [Date], prdlTranNo as [Tran No], PrdlTranType as [Type], Party, PrdlBatchNo, PrdlExp, PrdlPurQty as [Qty In], "
                + " PrdlSaleQty as [Qty Out] from tProductLedger Left Join mLedger on tProductLedger.PrdlLdgCode=mLedger.LdgCode "
                + " Where PrdlPrdCode=? and tProductLedger.CompId=? " + Filter + " and PrdlTranDate >=? and PrdlTranDate <=? Order By PrdlTranDate, prdlTranNo ", p.ToArray());

            Closing = dtOpening.Rows[0][0] is DBNull ? 0 : Convert.ToDecimal(dtOpening.Rows[0][0]);
            dt.Columns.Add("Balance", typeof(decimal));
            DataRow Opening = dt.NewRow();
            Opening["Date"] = dtpBillsFrom.Value.Date;
            Opening["Type"] = "Opening Balance";
            Opening["Balance"] = Closing;
            dt.Rows.InsertAt(Opening, 0);
            for (int i = 1; i < dt.Rows.Count; i++)
            {
                Closing = Closing + Convert.ToDecimal(dt.Rows[i]["Qty In"]) - Convert.ToDecimal(dt.Rows[i]["Qty Out"]);
                dt.Rows[i]["Balance"] = Closing;
            }
            ForIns(dt);
            return dt;
        }

        /// <summary>The closing balance goes to the total row and the total box.</summary>
        public override void SHOW()
        {
            base.SHOW();
            if (dgvDetail.Rows.Count == 0)
                return;
            dgvDetail.Rows[dgvDetail.Rows.Count - 1].Cells["Balance"].Value = Closing;
            txtTotal.Text = Math.Round(Closing, 2).ToString();
        }

        /// <summary>
        /// Replaces the whole of rProductLedger with the ledger shown (opening row first, the total
        /// row left out), as frmCashBankLedger fills rCashLedg for its report.
        /// </summary>
        private void ForIns(DataTable dt)
        {
            GeneralClass.InsUpDeleCall("Delete from rProductLedger ");
            OleDbCommand cmd = new OleDbCommand(" Insert into rProductLedger values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?) ", GeneralClass.con);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                cmd.Parameters.Clear();
                foreach (object v in new object[] { GeneralClass.CompID, i, Convert.ToDateTime(r["Date"]).ToString("yyyy-MM-dd"), Convert.ToString(r["Tran No"]),
                    Convert.ToString(r["Type"]), Convert.ToString(r["Party"]), Convert.ToString(r["PrdlBatchNo"]), Convert.ToString(r["PrdlExp"]),
                    r["Qty In"] is DBNull ? 0 : r["Qty In"], r["Qty Out"] is DBNull ? 0 : r["Qty Out"], r["Balance"], cbProduct.Text,
                    dtpBillsFrom.Value.ToString("yyyy-MM-dd"), dtpUpTo.Value.ToString("yyyy-MM-dd") })
                    cmd.Parameters.AddWithValue("?", v);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The report reads rProductLedger, so it prints the last ledger SHOW built.</summary>
        public override void PRINT()
        {
            GeneralClass.RepVoucName = "ProductLedger";
            RptMasters obj = new RptMasters();
            obj.MdiParent = this.MdiParent;
            obj.Show();
        }

        /// <summary>
        /// Reports the row's document number through ClickFired and opens the document its type
        /// names (through BillChhNoForOpen and isfromDoubleclick, as frmPartyLedger does); the
        /// opening, total and other rows open nothing.
        /// </summary>
        private void dgvDetail_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            string No = Convert.ToString(dgvDetail.Rows[e.RowIndex].Cells["Tran No"].Value).Trim();
            if (No == "")
                return;
            if (ClickFired != null)
                ClickFired(No);

            Form frm = null;
            GeneralClass.BillChallanMode = "Invoice";
            switch (Convert.ToString(dgvDetail.Rows[e.RowIndex].Cells["Type"].Value).Trim())
            {
                case "Purchase":
                    frm = new frmPurchase();
                    break;
                case "Pur Challan":
                    GeneralClass.BillChallanMode = "Challan";
                    frm = new frmPurchase();
                    break;
                case "Sale":
                    if (GeneralClass.CompType == "TPT")
                        frm = new frmSaleBill();
                    else
                        frm = new frmSale();
                    break;
                case "Sale Challan":
                    GeneralClass.BillChallanMode = "Challan";
                    frm = new frmSale();
                    break;
                case "Sale Return":
                    if (Query("Select SrtType from tSaleReturn Where SrtSaleRetNo=? and CompID=? ", No, GeneralClass.CompID).AsEnumerable().Any(r => r[0].ToString().Trim() == "Manual"))
                        frm = new frmSaleReturnManual();
                    else
                        frm = new frmSaleReturn();
                    break;
                case "Purchase Return":
                    if (Query("Select PrtRetType from tPurReturn Where PrtPurRetNo=? and CompID=? ", No, GeneralClass.CompID).AsEnumerable().Any(r => r[0].ToString().Trim() == "Manual"))
                        frm = new frmPurReturnManual();
                    else
                        frm = new frmPurReturn();
                    break;
                case "Stock Issue":
                case "Challan/St.Issue":
                case "Store Transfer":
                case "Finish Transfer":
                    frm = new frmStockIssue();
                    break;
                case "Stock Receive":
                    frm = new frmStockReceive();
                    break;
            }
            if (frm == null)
                return;
            GeneralClass.BillChhNoForOpen = No;
            GeneralClass.isfromDoubleclick = true;
            frm.MdiParent = this.MdiParent;
            frm.Show();
            GeneralClass.isfromDoubleclick = false;
        }
    }
}
