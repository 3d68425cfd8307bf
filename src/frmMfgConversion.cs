/*
 * Records a conversion as one header row plus grid lines, each marked Input or Output by
 * cbLineType, through the MfgEntryBase overrides. AddLine fills dgv1, and Validation demands at
 * least one line of each kind. WriteRows inserts the header, sends each line to its detail table
 * by kind and posts it to the stock ledger, checking stock for inputs only. DeleteRows clears all
 * three tables and the ledger rows tagged with TranType, and OpenEntry rebuilds the grid from both
 * detail tables.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// Transactions › Product Conversion and Manufacturing › Mfg Conversion: products/batches of
    /// the store used up (Input lines, tMfgCnvrMainDetail) to make other products/batches (Output
    /// lines, tMfgCnvrDetail), under one conversion (tMfgConversion, CNV/0001 …). Inputs go out of
    /// stock and outputs come in, in tProductLedger as "Mfg Conversion".
    /// </summary>
    public partial class frmMfgConversion : MfgEntryBase
    {
        private const string TranType = "Mfg Conversion";
        /// <summary>
        /// These must match the cbLineType items, since the grid's DcType cell holds the combo text
        /// and every later test compares against these strings.
        /// </summary>
        private const string Input = "Input", Output = "Output";

        public frmMfgConversion() : base("Product Conversion", "PRODUCT CONVERSION", "CNV/", "tMfgConversion", "CnvSno")
        {
            InitializeComponent();
        }

        protected override void FillMasters()
        {
            fillProducts(cbProduct);
        }

        protected override void ClearEntry()
        {
            // Index 0 is Input, so each new line starts as an input and picks up the default
            // batch.
            cbLineType.SelectedIndex = 0;
            ClearLine();
        }

        private void ClearLine()
        {
            cbProduct.SelectedIndex = -1;
            cbProduct.Text = "";
            txtBatchNo.Text = "";
            txtQty.Text = "";
        }

        /// <summary>An input product brings its first batch with stock in the store.</summary>
        private void cbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbLineType.Text != Input) return;
            DataTable dt = StockBatches(ProductCode(cbProduct.Text));
            // Takes the first batch StockBatches returns, or blank when there is none; the field
            // stays editable.
            txtBatchNo.Text = dt.Rows.Count > 0 ? dt.Rows[0]["PrdlBatchNo"].ToString() : "";
        }

        private void AddLine()
        {
            string code = ProductCode(cbProduct.Text);
            // Rejects an empty product code, a blank batch or a quantity of zero or less, and then
            // nothing is added.
            if (code == "" || txtBatchNo.Text.Trim() == "" || Dec(txtQty.Text) <= 0)
            {
                MessageBox.Show("Check Product/Quantity/Batch", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Values go in column order. The hidden DcPrdCode carries the code that WriteRows
            // saves, while DcProduct is only for display. The same product and batch added twice
            // stay as two lines.
            dgv1.Rows.Add(cbLineType.Text, cbProduct.Text.Trim(), txtBatchNo.Text.Trim(), Dec(txtQty.Text), code);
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
            // Example: two Input lines and no Output line fail the second test and throw.
            if (!dgv1.Rows.Cast<DataGridViewRow>().Any(g => g.Cells["DcType"].Value.ToString() == Input)
                || !dgv1.Rows.Cast<DataGridViewRow>().Any(g => g.Cells["DcType"].Value.ToString() == Output))
                throw new Exception("Add Input And Output Products");
        }

        protected override void WriteRows(OleDbCommand cmd)
        {
            Exec(cmd, " Insert into tMfgConversion (CompId, FnYrCode, CnvSno, CnvNo, CnvDate, CnvStoreCode) Values (?, ?, ?, ?, ?, ?) ",
                GeneralClass.CompID, GeneralClass.FnYrCode, Sno, txtNo.Text.Trim(), dtpDate.Value.ToString("yyyy-MM-dd"), StoreCode);
            foreach (DataGridViewRow g in dgv1.Rows)
            {
                bool input = g.Cells["DcType"].Value.ToString() == Input;
                string code = g.Cells["DcPrdCode"].Value.ToString(), batch = g.Cells["DcBatchNo"].Value.ToString();
                decimal qty = Dec(g.Cells["DcQty"].Value);
                Exec(cmd, " Insert into " + (input ? "tMfgCnvrMainDetail" : "tMfgCnvrDetail") + " (CompId, FnYrCode, CnvNo, CnvPrdCode, CnvBatchNo, CnvQty) Values (?, ?, ?, ?, ?, ?) ",
                    GeneralClass.CompID, GeneralClass.FnYrCode, txtNo.Text.Trim(), code, batch, qty);
                // Inputs leave stock: CheckStock runs before qty is posted in the last argument.
                // Outputs post qty in the argument before it and are not checked. Example: 10 of
                // batch B1 as an input posts (…, 0, 10).
                if (input)
                {
                    CheckStock(code, batch, qty);
                    PostStock(cmd, TranType, code, batch, 0, qty);
                }
                else
                    PostStock(cmd, TranType, code, batch, qty, 0);
            }
        }

        protected override void DeleteRows(OleDbCommand cmd)
        {
            // Detail rows are removed before their header, then the ledger rows posted with the
            // same TranType tag.
            Exec(cmd, " Delete from tMfgCnvrMainDetail Where CnvNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tMfgCnvrDetail Where CnvNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            Exec(cmd, " Delete from tMfgConversion Where CnvNo=? and CompId=? and FnYrCode=? ", txtNo.Text.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            DeleteStock(cmd, TranType);
        }

        protected override void OpenEntry(string no)
        {
            DataTable dt = Query(" Select CnvSno, CnvDate, CnvStoreCode from tMfgConversion Where CnvNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            // Restoring Sno keeps the stored serial for the next WriteRows, which writes it back
            // as CnvSno.
            Sno = Convert.ToInt32(dt.Rows[0]["CnvSno"]);
            dtpDate.Value = Convert.ToDateTime(dt.Rows[0]["CnvDate"]);
            SetStore(dt.Rows[0]["CnvStoreCode"].ToString());
            // Inputs load before outputs, so a reopened entry lists all Input lines first,
            // whatever order they were keyed in.
            foreach (string table in new[] { "tMfgCnvrMainDetail", "tMfgCnvrDetail" })
                foreach (DataRow r in Query(" Select CnvPrdCode, CnvBatchNo, CnvQty from " + table + " Where CnvNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode).Rows)
                    dgv1.Rows.Add(table == "tMfgCnvrMainDetail" ? Input : Output, ProductName(r["CnvPrdCode"].ToString()), r["CnvBatchNo"], r["CnvQty"], r["CnvPrdCode"]);
        }

        protected override DataTable ListRows()
        {
            // Newest first by serial. The left join keeps a conversion whose store code has no
            // mStore row, with Store empty.
            return Query(" Select CnvNo, CnvDate as Date, Store from tMfgConversion Left Join mStore on tMfgConversion.CnvStoreCode=mStore.StorCode Where CompId=? and FnYrCode=? Order By CnvSno Desc ",
                GeneralClass.CompID, GeneralClass.FnYrCode);
        }
    }
}
