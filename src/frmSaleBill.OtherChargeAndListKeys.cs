/*
 * Handles keyboard entry on the sale bill form. Enter, Tab and PageDown commit the current row
 * through LrRowAddModify and move focus to the next field. The two other-charge boxes accept only
 * decimals with up to two fractional digits and fall back to "0" when left blank. Changing the TDS
 * selection recomputes the grand total, and typing in dgvList runs an incremental search whose
 * text resets whenever the current cell changes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.Shared;

namespace DRATAVIO
{
    public partial class frmSaleBill : Form, ICommon
    {
        #region "Void Events"
        /// <summary>
        /// Enter commits the row and returns to product entry for another line; Tab commits it,
        /// hides the product grid and moves on to the other charges.
        /// </summary>
        void txtRemarks_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
            else if (e.KeyData == Keys.Tab)
            {
                LrRowAddModify();
                dgvProductDetails.Visible = false;
                cbOtherCharges.Focus();
            }
        }

        void txtOther_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtOther2.Focus();
            // Only control keys, digits and a single dot pass; a second dot is rejected on the
            // next line.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            // Once two digits follow the dot, further characters are blocked. For "12.34", the
            // substring ".34" has length 3. With a selection active the key is allowed because it
            // replaces the selected text.
            if (!char.IsControl(e.KeyChar) && txtOther.SelectionLength == 0)
            {
                if (txtOther.Text.IndexOf('.') > -1 && txtOther.Text.Substring(txtOther.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        void txtOther2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) txtRemarks.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            if (!char.IsControl(e.KeyChar) && txtOther2.SelectionLength == 0)
            {
                if (txtOther2.Text.IndexOf('.') > -1 && txtOther2.Text.Substring(txtOther2.Text.IndexOf('.')).Length >= 3)
                    e.Handled = true;
            }
        }

        void txtOther_Leave(object sender, EventArgs e)
        {
            // A blank field is never left behind: it reads "0" after focus leaves.
            if (txtOther.Text.Trim() == "") txtOther.Text = "0";
        }

        void txtOther2_Leave(object sender, EventArgs e)
        {
            if (txtOther2.Text.Trim() == "") txtOther2.Text = "0";
        }

        void cbEntryType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                pnlEntryType.Visible = false;
                txtProduct.Focus();
            }
        }

        void cbTds_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                MakeGrandTotal();
                txtRoundOff.Focus();
            }
        }

        void cbTds_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the total is recomputed only for a
            // real choice.
            if (cbTds.SelectedIndex >= 0) MakeGrandTotal();
        }

        #endregion
        private int rno = 0;
        /// <summary>
        /// Static, so one value is shared by every frmSaleBill instance.
        /// </summary>
        private static string BillingMode = "General";

        /// <summary>
        /// PageDown in a charge field commits the row just as Enter does from remarks.
        /// </summary>
        private void txtDoorDelvChargs_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.PageDown)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtOther_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.PageDown)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void txtOther2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.PageDown)
            {
                LrRowAddModify();
                txtProduct.Focus();
            }
        }

        private void dgvList_KeyPress(System.Object sender, KeyPressEventArgs e)
        {
            try
            {
                dgvList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Keystrokes accumulate, so typing "a" then "b" searches "ab" case-insensitively
                // in the current column; the first matching row is selected and scrolled to the
                // top.
                searchvalue = searchvalue + e.KeyChar;

                foreach (DataGridViewRow r in dgvList.Rows)
                {
                    if (r.Cells[dgvList.CurrentCell.ColumnIndex].Value.ToString().ToLower().Contains(searchvalue.ToLower()))
                    {
                        r.Selected = true;
                        dgvList.FirstDisplayedScrollingRowIndex = r.Index;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the search is shown to the user instead of propagating.
                MessageBox.Show(ex.Message);
            }
        }

        private void dgvList_CurrentCellChanged(System.Object sender, EventArgs e)
        {
            // Moving to another cell starts a fresh search string.
            searchvalue = "";
        }
    }
}
