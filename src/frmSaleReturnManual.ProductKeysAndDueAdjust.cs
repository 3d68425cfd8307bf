using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The line entry of the manual sale return: the product list filled as the name is typed
    /// (fillDtProdMast), the product taken from it (PrdName, CodePrd, which txtProduct's Enter
    /// and Leave read), the batch's dates and rates from its purchase (fillBatchDetails), and
    /// the line added (ProductAdd) with Enter on the rate.
    /// </summary>
    public partial class frmSaleReturnManual
    {
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            fillDtProdMast();
            dgvProductDetails.DataSource = dtProdMast;
            dgvProductDetails.Visible = dtProdMast.Rows.Count > 0;
        }

        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            PrdName = Convert.ToString(dgvProductDetails.Rows[e.RowIndex].Cells[1].Value);
            CodePrd = Convert.ToString(dgvProductDetails.Rows[e.RowIndex].Cells[6].Value);
        }

        /// <summary>Enter in the list takes the row it left (Enter has moved the list down a row).</summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            dgvProductDetails_RowEnter(sender, new DataGridViewCellEventArgs(0, Math.Max(dgvProductDetails.CurrentRow.Index - 1, 0)));
            txtProduct.Focus();
            txtProduct_KeyPress(txtProduct, e);
        }

        private void txtBatchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            fillBatchDetails();
            txtQty.Focus();
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtRate.Focus();
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            ProductAdd();
            txtProduct.Focus();
        }
        private void dgvDueAdjustList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next) btnSave.Focus();
        }

        /// <summary>
        /// Enter on the dues adjustment: Adj Ref lists the party's open
        /// sale bills (fillDueList) to take one from, New Ref takes this return for what is left,
        /// and once the rows add up to the return the panel's Save is next.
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
                dgvDueAdjustList.CurrentRow.Cells[1].Value = txtSaleRetNo.Text;
                dgvDueAdjustList.CurrentRow.Cells[2].Value = dtpSaleRetDate.Value.ToString("dd/MM/yyyy");
                if (Amtt != 0) dgvDueAdjustList.CurrentRow.Cells[3].Value = Amtt.ToString();
                else dgvDueAdjustList.Columns[3].ReadOnly = false;
                dgvDueAdjustList.CurrentRow.Cells[4].Value = "Cr";
            }
        }

        private void dgvDuesList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Next) btnSave.Focus();
        }

        /// <summary>
        /// Enter in the open bills takes the bill it left (Enter has moved the list down a row) for
        /// as much of the return as is still to adjust, at most the bill's balance; a row for the
        /// rest follows while some is left.
        /// </summary>
        private void dgvDuesList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != (char)Keys.Enter) return;
            Amtt = Convert.ToDecimal(txtGrand.Text);
            for (int i = 0; i < dgvDueAdjustList.Rows.Count - 1; i++) Amtt -= Convert.ToDecimal(dgvDueAdjustList.Rows[i].Cells[3].Value);
            int index = Math.Max(dgvDuesList.CurrentRow.Index - 1, 0);
            DataGridViewRow bill = dgvDuesList.Rows[index], row = dgvDueAdjustList.CurrentRow;
            if (bill.Cells[0].Value == null) return;
            row.Cells[1].Value = bill.Cells[0].Value;
            row.Cells[2].Value = bill.Cells[2].Value;
            row.Cells[3].Value = Math.Min(Convert.ToDecimal(bill.Cells[4].Value), Amtt);
            Amtt -= Convert.ToDecimal(row.Cells[3].Value);
            row.Cells[4].Value = bill.Cells[5].Value;
            dgvDuesList.Rows.RemoveAt(index);
            if (Amtt > 0) dgvDueAdjustList.Rows.Add();
            dgvDueAdjustList.Focus();
            row.Cells[0].ReadOnly = true;
            row.Cells[1].ReadOnly = true;
        }

        /// <summary>
        /// The panel's Save: once the rows add up to the return, they are written to the party's
        /// bill adjustments (tParLedgBillAdjust), credited against the sale bills taken (Adj Ref)
        /// and this return (New Ref), and the screen says so and starts a new return.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                decimal AdjTotal = 0;
                foreach (DataGridViewRow r in dgvDueAdjustList.Rows) AdjTotal += Convert.ToDecimal(r.Cells[3].Value);
                if (AdjTotal == 0 || AdjTotal != Convert.ToDecimal(txtGrand.Text)) throw new Exception("Please Do Adjustment Properly");
                OleDbCommand cmd = new OleDbCommand(" Delete from tParLedgBillAdjust Where PlaTranNo=? and PlaTranType=? and CompId=? and FnYrCode=? ", GeneralClass.con);
                SetCommandParameters(cmd, txtSaleRetNo.Text, "Sale Return", GeneralClass.CompID, GeneralClass.FnYrCode);
                cmd.ExecuteNonQuery();
                cmd.CommandText = " Insert into tParLedgBillAdjust values (?,?,?,?,'0',?,?,?,0,?,?,?,?,?,?) ";
                foreach (DataGridViewRow r in dgvDueAdjustList.Rows)
                {
                    if (Convert.ToDecimal(r.Cells[3].Value) <= 0) continue;
                    string day = Convert.ToDateTime(r.Cells[2].Value).ToString("yyyy-MM-dd");
                    SetCommandParameters(cmd, GeneralClass.CompID, "Sale Return", CodeParty, Convert.ToString(r.Cells[1].Value), txtSaleRetNo.Text,
                        dtpSaleRetDate.Value.ToString("yyyy-MM-dd"), Convert.ToDecimal(r.Cells[3].Value), Convert.ToString(r.Cells[5].Value),
                        Convert.ToString(r.Cells[0].Value), day, GeneralClass.FnYrCode, Convert.ToString(r.Cells[0].Value).Trim() == "New Ref" ? Convert.ToDecimal(txtGrand.Text) : 0, day);
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show(StatusCheck ? "Updated" : "SAVED", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                FormReset();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}
