/*
 * Converts stock of one product/batch into several. Choosing the source product lists its stocked
 * batches; lines are built in the lower row and moved to the grid by Add or Enter in the second
 * remarks box. WriteRows stores the header with the source, checks and takes the source quantity
 * out of stock, then stores each line and brings its quantity in. DeleteRows removes the rows and
 * this type's ledger entries, and OpenEntry refills both parts from the saved entry.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Manufacturing › Product Conversion (one to many): one product/batch of the store split into
    /// several products/batches (tPrnSingleToMultiTransfer, ST/0001 …, with the source product,
    /// batch and quantity; tPrnSingleToMultiTransferDetails a product made, with two remarks, which
    /// the sale screen shows as the batch's remarks). The source goes out of stock and each line
    /// comes in, in tProductLedger as "Single To Multi Transfer".
    /// </summary>
    public partial class frmPrintingSingleProductToMultiTransfer : MfgEntryBase
    {
        /// <summary>
        /// Ledger type shared by the out and in postings, so DeleteStock removes both sides
        /// together.
        /// </summary>
        private const string TranType = "Single To Multi Transfer";

        public frmPrintingSingleProductToMultiTransfer() : base("Product Conversion (One To Many)", "PRODUCT CONVERSION", "ST/", "tPrnSingleToMultiTransfer", "StmSno")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            // The source box and the line box are filled by the same call.
            fillProducts(cbFromProduct, cbProduct);
        }

        protected override void ClearEntry()
        {
            cbFromProduct.SelectedIndex = -1;
            cbFromProduct.Text = "";
            // Batches depend on the source product, so they are emptied with it.
            cbFromBatch.Items.Clear();
            cbFromBatch.Text = "";
            txtFromQty.Text = "";
            ClearLine();
        }

        private void ClearLine()
        {
            cbProduct.Text = "";
            txtBatchNo.Text = "";
            txtQty.Text = "";
            txtRemarks1.Text = "";
            txtRemarks2.Text = "";
        }

        /// <summary>The source product's batches with stock in the store.</summary>
        private void cbFromProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbFromBatch.Items.Clear();
            // StockBatches is given the code of the typed or chosen name, and the first batch
            // listed is preselected so a source batch is set without a further pick.
            foreach (DataRow r in StockBatches(ProductCode(cbFromProduct.Text)).Rows)
                cbFromBatch.Items.Add(r["PrdlBatchNo"].ToString());
            if (cbFromBatch.Items.Count > 0)
                cbFromBatch.SelectedIndex = 0;
        }

        private void AddLine()
        {
            string code = ProductCode(cbProduct.Text);
            // Unlike the return form, the product need not be in the list, only resolve to a code;
            // a missing batch or a quantity of zero or less is refused.
            if (code == "" || txtBatchNo.Text.Trim() == "" || Dec(txtQty.Text) <= 0)
            {
                MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Remarks are stored trimmed and may be empty; the hidden code goes last, matching the
            // grid's column order.
            dgv1.Rows.Add(cbProduct.Text.Trim(), txtBatchNo.Text.Trim(), Dec(txtQty.Text), txtRemarks1.Text.Trim(), txtRemarks2.Text.Trim(), code);
            ClearLine();
            cbProduct.Focus();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddLine();
        }

        private void txtRemarks2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                AddLine();
        }

        protected override void Validation()
        {
            // Line quantities are not compared with the source quantity here; each was only
            // checked to be above zero in AddLine.
            if (ProductCode(cbFromProduct.Text) == "" || cbFromBatch.Text.Trim() == "")
                throw new Exception("Select Product/Batch To Transfer Properly");
            if (Dec(txtFromQty.Text) <= 0)
                throw new Exception("Check Quantity To Transfer");
            if (dgv1.Rows.Count == 0)
                throw new Exception("No Item Added");
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            string from = ProductCode(cbFromProduct.Text), fromBatch = cbFromBatch.Text.Trim();
            decimal fromQty = Dec(txtFromQty.Text);
            Exec(cmd, " Insert into tPrnSingleToMultiTransfer (CompId, FnYrCode, StmSno, StmNo, StmDate, StmStoreCode, StmFromPrdCode, StmFromBatchNo, StmFromQty) Values (?, ?, ?, ?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, GeneralClass.FnYrCode, Sno, txtNo.Text.Trim(), dtpDate.Value.ToString("yyyy-MM-dd"), StoreCode, from, fromBatch, fromQty);
            // The stock check comes after the header insert but before this entry's own outgoing
            // posting is made.
            CheckStock(from, fromBatch, fromQty);
            // The source quantity goes in the second quantity argument, the outgoing side, and
            // each line's in the first.
            PostStock(cmd, TranType, from, fromBatch, 0, fromQty);
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                string code = g.Cells["DcPrdCode"].Value.ToString(), batch = g.Cells["DcBatchNo"].Value.ToString();
                // Convert.ToString turns a null remarks cell value into an empty string rather
                // than failing.
                Exec(cmd, " Insert into tPrnSingleToMultiTransferDetails (StmBatchNo, StmPrdCode, CompId, FnYrCode, StmRemarks1, StmRemarks2, StmNo, StmQty) Values (?, ?, ?, ?, ?, ?, ?, ?) ",
                    batch, code, GeneralClass.CompID, GeneralClass.FnYrCode, Convert.ToString(g.Cells["DcRemarks1"].Value), Convert.ToString(g.Cells["DcRemarks2"].Value), txtNo.Text.Trim(), Dec(g.Cells["DcQty"].Value));
                PostStock(cmd, TranType, code, batch, Dec(g.Cells["DcQty"].Value), 0);
            }
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            Exec(cmd, " Delete from tPrnSingleToMultiTransferDetails Where StmNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tPrnSingleToMultiTransfer Where StmNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            DeleteStock(cmd, TranType);
        }

        protected override void OpenEntry(string no)
        {
            DataTable dt = Query(" Select StmSno, StmDate, StmStoreCode, StmFromPrdCode, StmFromBatchNo, StmFromQty from tPrnSingleToMultiTransfer Where StmNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            Sno = Convert.ToInt32(dt.Rows[0]["StmSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["StmDate"]);
            SetStore(dt.Rows[0]["StmStoreCode"].ToString());
            cbFromProduct.Text = ProductName(dt.Rows[0]["StmFromPrdCode"].ToString());
            // The batch is set after the product, so the saved batch is what stays in the box.
            cbFromBatch.Text = dt.Rows[0]["StmFromBatchNo"].ToString();
            txtFromQty.Text = dt.Rows[0]["StmFromQty"].ToString();
            foreach (DataRow r in Query(" Select StmPrdCode, StmBatchNo, StmQty, StmRemarks1, StmRemarks2 from tPrnSingleToMultiTransferDetails Where StmNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                dgv1.Rows.Add(ProductName(r["StmPrdCode"].ToString()), r["StmBatchNo"], r["StmQty"], r["StmRemarks1"], r["StmRemarks2"], r["StmPrdCode"]);
        }

        protected override DataTable ListRows()
        {
            // The inner join with V_ProMas supplies the source product's name, so an entry whose
            // source code has no V_ProMas row is not listed; newest entries come first.
            return Query(" Select StmNo, StmDate as Date, Product, StmFromBatchNo as Batch, StmFromQty as Qty from tPrnSingleToMultiTransfer Join V_ProMas on tPrnSingleToMultiTransfer.StmFromPrdCode=V_ProMas.PrdCode "
                + " Where tPrnSingleToMultiTransfer.CompId=? and tPrnSingleToMultiTransfer.FnYrCode=? Order By StmSno Desc ", GeneralClass.CompID, GeneralClass.FnYrCode);
        }
    }
}
