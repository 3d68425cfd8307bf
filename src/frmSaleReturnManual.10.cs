using System;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// The line entry of the manual sale return that stands in none of its pieces, written from
    /// what they call: the product list filled as the name is typed (fillDtProdMast), the
    /// product taken from it (PrdName, CodePrd, which txtProduct's Enter and Leave read), the
    /// batch's dates and rates from its purchase (fillBatchDetails), and the line added
    /// (ProductAdd) with Enter on the rate, as the counter screens add theirs.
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
            if (e.KeyChar != 13) return;
            dgvProductDetails_RowEnter(sender, new DataGridViewCellEventArgs(0, Math.Max(dgvProductDetails.CurrentRow.Index - 1, 0)));
            txtProduct.Focus();
            txtProduct_KeyPress(txtProduct, e);
        }

        private void txtBatchNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13) return;
            fillBatchDetails();
            txtQty.Focus();
        }

        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13) txtRate.Focus();
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar != 13) return;
            ProductAdd();
            txtProduct.Focus();
        }
    }
}
