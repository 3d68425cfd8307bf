/*
 * Keyboard and grid handlers for the purchase bill form, working on controls and fields declared
 * in the form's other partial files. Pressing Enter moves focus along two chains of header boxes:
 * one ends at txtProduct and the other at txtDueDays. The txtMfg and txtExp boxes accept digits
 * and a single slash, and MonthYear rewrites them when focus leaves. The bill list passes the
 * chosen inward number through InwardNoForOpen to BillChhOpen. Ticking chbAgOrder fills the
 * pending panel, and the header text decides whether it shows orders or replacements; btnOk_Click
 * then adds the chosen lines to the bill and calls GrandCalc.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DRATAVIO
{
    // Header and item box handlers: Enter
    // moves to the next box in tab order, number boxes take digits and one point, the list opens
    // the chosen bill, and the pending order panel fills and hands its lines to the bill.
    public partial class frmPurchase : Form, ICommon
    {
        #region Header and bill details: Enter moves on

        /// <summary>
        /// The first chain runs chbAgOrder, dtpInwardDate, txtInvoiceNo, dtpInvoiceDate,
        /// txtProduct. These handlers only move focus and never set e.Handled.
        /// </summary>
        private void chbAgOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpInwardDate.Focus();
        }

        private void dtpIwardDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtInvoiceNo.Focus();
        }

        private void txtInvoiceNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpInvoiceDate.Focus();
        }

        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both dtpInvoiceDate and cbCompany jump to txtProduct, so Enter from the first chain
            // never reaches the order, challan and transport boxes.
            if (e.KeyChar == (char)Keys.Enter)
                txtProduct.Focus();
        }

        private void cbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtProduct.Focus();
        }

        /// <summary>
        /// The second chain starts here and runs dtpOrderDate, txtChallanNo, dtpChallanDate,
        /// cbTransporter, txtWayBill, txtCase, txtWeight, txtLRNo, dtpLRDate, txtRemarks and ends
        /// at txtDueDays.
        /// </summary>
        private void txtOrderNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpOrderDate.Focus();
        }

        private void dtpOrderDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtChallanNo.Focus();
        }

        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpChallanDate.Focus();
        }

        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbTransporter.Focus();
        }

        private void cbTransporter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Space sets SelectedIndex to -1, which leaves no transporter chosen.
            if (e.KeyChar == (char)Keys.Enter)
                txtWayBill.Focus();
            else if (e.KeyChar == (char)Keys.Space)
                cbTransporter.SelectedIndex = -1;
        }

        private void txtWayBill_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtCase.Focus();
        }

        private void txtCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtWeight.Focus();
            // Enter and Backspace are control characters, so they pass this filter. Any other
            // typed key that is not a digit is dropped.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtLRNo.Focus();
        }

        private void txtLRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpLRDate.Focus();
        }

        private void dtpLRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtRemarks.Focus();
        }

        private void txtRemarks_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtDueDays.Focus();
        }

        #endregion

        #region Product line: the KeyDown handlers move on; these keep the boxes numeric

        /// <summary>
        /// All five product number boxes share txt_KeyPress, so changing that one method changes
        /// how every one of them filters keys.
        /// </summary>
        private void txtQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_KeyPress(sender, e);
        }

        private void txtFree_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_KeyPress(sender, e);
        }

        private void txtDisc_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_KeyPress(sender, e);
        }

        private void txtMRP_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_KeyPress(sender, e);
        }

        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            txt_KeyPress(sender, e);
        }

        private void txtMfg_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtExp.Focus();
            // Digits, control keys and '/' get through this filter; every other key is dropped.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '/')
                e.Handled = true;
            // A second slash is refused whenever the text already holds one, even if that slash is
            // selected and about to be replaced.
            if (e.KeyChar == '/' && (sender as TextBox).Text.IndexOf('/') > -1)
                e.Handled = true;
        }

        private void txtExp_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtQty.Focus();
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != '/')
                e.Handled = true;
            if (e.KeyChar == '/' && (sender as TextBox).Text.IndexOf('/') > -1)
                e.Handled = true;
        }

        /// <summary>"MM/YY" or "MM/YYYY" becomes "MM/YYYY"; anything else clears the box.</summary>
        private static string MonthYear(string s)
        {
            // The catch also covers input that is too short or not numeric: "" or "3" makes
            // Substring throw, and "3/25" makes Convert.ToInt32 throw on "3/". Each of these
            // returns "".
            try
            {
                int mm = Convert.ToInt32(s.Substring(0, 2));
                int yyyy = 0;
                // A two-digit year is placed in the 2000s: "03/25" gives 2025 and "03/00" gives
                // 2000. For any length other than 5 or 7, such as "03/202", yyyy stays 0 and the
                // value is rejected.
                if (s.Length == 5)
                    yyyy = 2000 + Convert.ToInt32(s.Substring(3, 2));
                else if (s.Length == 7)
                    yyyy = Convert.ToInt32(s.Substring(3, 4));
                // The month gets a leading zero below 10, so "3" becomes "03" and "03/25" comes
                // out as "03/2025". A month like "13/25" fails the range check.
                if (s.Substring(2, 1) == "/" && mm > 0 && mm <= 12 && yyyy > 0)
                    return (mm >= 10 ? "" : "0") + mm + "/" + yyyy;
            }
            catch (Exception)
            {
            }
            return "";
        }

        private void txtMfg_Leave(object sender, EventArgs e)
        {
            // This runs when focus leaves the box, so bad text is cleared rather than kept. For
            // example, "3/25" becomes empty.
            txtMfg.Text = MonthYear(txtMfg.Text);
        }

        private void txtExp_Leave(object sender, EventArgs e)
        {
            txtExp.Text = MonthYear(txtExp.Text);
        }

        #endregion

        #region List of bills

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex means the header row, which does not open a bill.
            if (e.RowIndex < 0) return;
            // Cell 0 of the clicked row is taken as the inward number.
            InwardNoForOpen = dgvList.Rows[e.RowIndex].Cells[0].Value.ToString();
            BillChhOpen(InwardNoForOpen);
        }

        private void dgvList_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter has already moved the grid one row down.
                int SelectIndex = 0;
                // If the current row is 4, row 3 opens. With one row, or when the current row is
                // 0, row 0 opens.
                if (dgvList.Rows.Count > 1 && dgvList.CurrentRow.Index > 0)
                    SelectIndex = dgvList.CurrentRow.Index - 1;
                InwardNoForOpen = dgvList.Rows[SelectIndex].Cells[0].Value.ToString();
                BillChhOpen(InwardNoForOpen);
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                // Escape only hides the list and does not open any bill.
                dgvList.Visible = false;
            }
        }

        #endregion

        #region Against a purchase order (a replacement issue: against pending receipts)

        private void chbAgOrder_CheckedChanged(object sender, EventArgs e)
        {
            // While StatusCheck is true the handler does nothing, and that includes the tyre
            // totals refresh.
            if (StatusCheck) return;
            // The tyre trade relabels the box C.O.D.: it only changes the totals.
            if (GeneralClass.CompSubType == "Tyre")
            {
                GrandCalc();
                return;
            }
            // Unticking the box does nothing here, so lines already added to the bill stay in it.
            if (!chbAgOrder.Checked) return;
            // Only the replacement path skips the party check. All other header texts need
            // CodeParty to be set.
            if (lblHeader.Text.CompareTo("REPLACEMENT(ISSUE TO DEALER)") == 0)
                fillPendingRepl();
            else
            {
                if (CodeParty == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // Unticking the box fires this handler again. It stops at the Checked test,
                    // unless the company subtype is "Tyre", in which case it runs GrandCalc and
                    // returns.
                    chbAgOrder.Checked = false;
                    txtParty.Focus();
                    return;
                }
                fillPendingOrder();
            }
            // The panel is shown and brought to the front in every non-tyre path that gets this
            // far.
            pnlOrder.Visible = true;
            pnlOrder.BringToFront();
            dgvOrderDetails.Focus();
        }

        /// <summary>
        /// The party's purchase order lines with a quantity still pending, one row each, in the
        /// columns AddinGridFromPendingOrder reads by position (order no 1, product 2, batch 6 to
        /// the receiving quantity, free, discount, MRP and rate 9 to 13, tax 14 to 17, excise 18
        /// to 21, product code 22).
        /// </summary>
        private void fillPendingOrder()
        {
            // The two ? markers are bound in order to CodeParty and then GeneralClass.CompID. The
            // PoPQty>0 condition keeps only lines that still have a quantity pending.
            DataTable dt = SelectionQuery(" Select tPurOrderDetail.PoOrderNo, Product, PoQty, PoPQty, PoRate, PoFree, PoDisc, PoMRP, mTax.TaxName, mTax.TaxPer as TaxPer, V_ProMas.TaxOn, V_ProMas.TaxMrpType, "
                + " mExcise.ExciseName, mExcise.TaxPer as ExcPer, V_ProMas.ExciseOn, V_ProMas.ExciseMrpType, PoPrdCode from tPurOrderDetail "
                + " Join tPurOrder on tPurOrderDetail.PoOrderNo=tPurOrder.PoOrderNo and tPurOrderDetail.CompId=tPurOrder.CompId "
                + " Join V_ProMas on tPurOrderDetail.PoPrdCode=V_ProMas.PrdCode Left Join mTax on tPurOrderDetail.PoTaxCode=mTax.TaxCode "
                + " Left Join mExcise on tPurOrderDetail.PoExcCode=mExcise.ExcCode Where tPurOrder.PoLdgCode=? and tPurOrder.CompId=? and PoPQty>0 Order by PoSno, PoSerial ",
                CodeParty, GeneralClass.CompID);
            // The old rows are cleared first, so ticking the box again does not duplicate lines.
            dgvOrderDetails.Rows.Clear();
            foreach (DataRow r in dt.Rows)
            {
                int i = dgvOrderDetails.Rows.Add();
                DataGridViewRow g = dgvOrderDetails.Rows[i];
                // Each row starts unticked.
                g.Cells[0].Value = false;
                g.Cells[1].Value = r["PoOrderNo"].ToString();
                g.Cells[2].Value = r["Product"].ToString();
                g.Cells[3].Value = r["PoQty"].ToString();
                g.Cells[4].Value = r["PoPQty"].ToString();
                g.Cells[5].Value = r["PoRate"].ToString();
                // Cell 4 keeps the pending figure, and cell 9, the receiving quantity, starts at
                // the same value. For example, with PoQty 10 and PoPQty 4, both cells show 4.
                // Cells 6 to 8 are not set here.
                g.Cells[9].Value = r["PoPQty"].ToString();
                g.Cells[10].Value = r["PoFree"].ToString();
                g.Cells[11].Value = r["PoDisc"].ToString();
                g.Cells[12].Value = r["PoMRP"].ToString();
                g.Cells[13].Value = r["PoRate"].ToString();
                // Because of the left joins, a line with no tax or excise code gives DBNull, which
                // ToString turns into "".
                g.Cells[14].Value = r["TaxName"].ToString();
                g.Cells[15].Value = r["TaxPer"].ToString();
                g.Cells[16].Value = r["TaxOn"].ToString();
                g.Cells[17].Value = r["TaxMrpType"].ToString();
                g.Cells[18].Value = r["ExciseName"].ToString();
                g.Cells[19].Value = r["ExcPer"].ToString();
                g.Cells[20].Value = r["ExciseOn"].ToString();
                g.Cells[21].Value = r["ExciseMrpType"].ToString();
                g.Cells[22].Value = r["PoPrdCode"].ToString();
            }
        }

        /// <summary>A receiving quantity left blank counts as none.</summary>
        private void dgvOrderDetails_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only column 9 is checked, and the header row is skipped.
            if (dgvOrderDetails.Columns.Count > 9 && e.ColumnIndex == 9 && e.RowIndex >= 0)
            {
                // A blank or all-space entry becomes "0", so the cell never stays blank after
                // editing.
                if (Convert.ToString(dgvOrderDetails.Rows[e.RowIndex].Cells[9].Value).Trim() == "")
                    dgvOrderDetails.Rows[e.RowIndex].Cells[9].Value = "0";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // This uses the same header test as the checkbox handler, so the lines are added by
            // the method that matches how the panel was filled.
            if (lblHeader.Text.CompareTo("REPLACEMENT(ISSUE TO DEALER)") == 0)
                AddinGridFromPendingRepl();
            else
                AddinGridFromPendingOrder();
            // GrandCalc runs after the lines are added, so the totals include them.
            GrandCalc();
            pnlOrder.Visible = false;
            txtProduct.Focus();
        }

        #endregion
    }
}
