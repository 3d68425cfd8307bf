using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The batch pick of the manual purchase return, which the product's Enter opens (fillBatch)
    /// and ProductRowAddModify reads back (batch, expiry, available quantity), and the keys and
    /// Save of the dues adjustment its Save opens for a Bill By Bill party.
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

        private void dgvDueAdjustList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next) btnSave.Focus();
        }

        /// <summary>
        /// Enter on the dues adjustment: Adj Ref lists the
        /// party's open purchase bills (fillDueList) to take one from, New Ref takes this return
        /// for what is left, and once the rows add up to the return the panel's Save is next.
        /// </summary>
        private void dgvDueAdjustList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData != Keys.Return) return;
            decimal AdjTotal = 0;
            foreach (DataGridViewRow r in dgvDueAdjustList.Rows) AdjTotal += Convert.ToDecimal(r.Cells[3].Value);
            string refType = Convert.ToString(dgvDueAdjustList.CurrentRow.Cells[0].Value).Trim();
            if (AdjTotal == DrAmt && dgvDueAdjustList.Rows.Count > 1) btnSave.Focus();
            else if (refType == "Adj Ref")
            {
                dgvDuesList.Visible = true;
                if (dgvDueAdjustList.CurrentRow.Index == 0) fillDueList();
                dgvDuesList.Focus();
            }
            else if (refType == "New Ref")
            {
                dgvDueAdjustList.CurrentRow.Cells[1].Value = txtPurRetNo.Text;
                dgvDueAdjustList.CurrentRow.Cells[2].Value = dtpPurRetDate.Value.ToString("dd/MM/yyyy");
                if (Amtt != 0) dgvDueAdjustList.CurrentRow.Cells[3].Value = Amtt.ToString();
                else dgvDueAdjustList.Columns[3].ReadOnly = false;
                dgvDueAdjustList.CurrentRow.Cells[4].Value = "Dr";
            }
        }

        /// <summary>
        /// The panel's Save: once the rows add up to the return, they are written to the party's
        /// bill adjustments (tParLedgBillAdjust), debited against the purchase bills taken (Adj
        /// Ref) and this return (New Ref), and the screen says so and starts a new return.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                decimal AdjTotal = 0;
                foreach (DataGridViewRow r in dgvDueAdjustList.Rows) AdjTotal += Convert.ToDecimal(r.Cells[3].Value);
                if (AdjTotal == 0 || AdjTotal != Convert.ToDecimal(txtGrand.Text)) throw new Exception("Please Do Adjustment Properly");
                OleDbCommand cmd = new OleDbCommand(" Delete from tParLedgBillAdjust Where PlaTranNo=? and CompId=? and FnYrCode=? ", GeneralClass.con);
                SetCommandParameters(cmd, txtPurRetNo.Text, GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                cmd.CommandText = " Insert into tParLedgBillAdjust values (?,?,?,?,'0',?,?,0,?,?,?,?,?,?,?) ";
                foreach (DataGridViewRow r in dgvDueAdjustList.Rows)
                {
                    if (Convert.ToDecimal(r.Cells[3].Value) <= 0) continue;
                    string day = Convert.ToDateTime(r.Cells[2].Value).ToString("yyyy-MM-dd");
                    SetCommandParameters(cmd, GeneralClass.CompID, "Purchase Return", CodeParty, Convert.ToString(r.Cells[1].Value), txtPurRetNo.Text,
                        dtpPurRetDate.Value.ToString("yyyy-MM-dd"), Convert.ToDecimal(r.Cells[3].Value), Convert.ToString(r.Cells[5].Value),
                        Convert.ToString(r.Cells[0].Value), day, GeneralClass.FnYrCode, Convert.ToString(r.Cells[0].Value).Trim() == "New Ref" ? Convert.ToDecimal(txtGrand.Text) : 0, day);
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show(StatusCheck ? "Updated" : "SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                FormReset();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
