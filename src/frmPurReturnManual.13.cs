using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The batch pick of the manual purchase return, which the product's Enter opens (fillBatch)
    /// and ProductRowAddModify reads back (batch, expiry, available quantity).
    /// </summary>
    public partial class frmPurReturnManual
    {
        /// <summary>Enter picks a batch into the entry fields and moves on to quantity.</summary>
        private void dgvBatchDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Return) return;
            // Enter has already moved the grid down a row, so the row above is the one chosen.
            DataGridViewCellCollection batch = dgvBatchDetails.Rows[Math.Max(dgvBatchDetails.CurrentRow.Index - 1, 0)].Cells;
            PrdTxtChngCheck = false;
            txtBatchNo.Text = batch["Batch"].Value.ToString();
            txtExp.Text = batch["Exp"].Value.ToString();
            txtAvlQty.Text = batch["BALANCE"].Value.ToString();
            txtMfg.Text = batch["Mfg"].Value.ToString();
            dgvBatchDetails.Visible = false;
            txtQty.Focus();
        }
    }
}
