/*
 * Fills and edits the rows of a goods-receipt grid (dgv1) from the form's entry fields, keeps the
 * footer totals in step, and loads a stored receive header for change. ProductAdd turns the names
 * in the combo boxes into codes and writes one 30-cell row. That row is either new or the one
 * picked by dgv1_CellDoubleClick, through the shared EditingRow and RowNo fields, and totals are
 * then recomputed over every real row. The from-station box runs a prefix query on each text
 * change and shows matches in dgvFromStation, whose row moves update FrmStnName and FrmStnCode.
 * BillOpen sets StatusCheck so the final Enter in cbUnitDiamage calls MODIFY instead of SAVE, then
 * calls fillChallan and fillModifiedGrid with the same number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptDocketChallanReceive : Form, ICommon
    {
        #region "Common Function For All Event And Common"
        void ProductAdd()
        {
            // Each lookup takes the first DataTable row whose name column equals the combo text
            // exactly. First throws InvalidOperationException when nothing matches, so a typed
            // name missing from the list stops the add before the grid is touched. The consignee
            // code is read from LdgCode while the consignor code is read from ConCode.
            CodeConsignee = dtConsignee.AsEnumerable().Where(r => r["ConName"].ToString() == cbConsignee.Text).Select(d => d["LdgCode"].ToString()).First();
            CodeConsignor = dtConsignor.AsEnumerable().Where(r => r["ConName"].ToString() == cbConsignor.Text).Select(d => d["ConCode"].ToString()).First();
            UnitCode = dtUnits.AsEnumerable().Where(r => r["Unit"].ToString() == cbUnit.Text).Select(d => d["UntCode"].ToString()).First();
            CodeCategory = dtCategory.AsEnumerable().Where(r => r["Category"].ToString() == cbCategory.Text).Select(d => d["CatCode"].ToString()).First();
            // The agent code is looked up only when broker-wise receiving is on; otherwise an
            // empty code goes into cell 25 while cell 24 still receives cbAgent's text.
            if (GeneralClass.BrokerWiseReceiveChallanReqrdTpt == true)
            {
                AgentCode = dtBrokers.AsEnumerable().Where(r => r["Party"].ToString() == cbAgent.Text).Select(d => d["LdgCode"].ToString()).First();
            }
            else
            {
                AgentCode = "";
            }

            // EditingRow is false for a fresh entry and true after a grid row was double-clicked for
            // editing.
            if (!EditingRow)
            {
                // Rows.Add inserts above the grid's trailing new-row placeholder, so RowCount - 2
                // is the row just added and RowCount - 1 is its 1-based serial. For example, on an
                // empty grid RowCount goes from 1 to 2, the row index is 0 and cell 0 gets "1".
                dgv1.Rows.Add();
                dgv1.Rows[dgv1.RowCount - 2].Cells[0].Value = (dgv1.RowCount - 1).ToString();
                dgv1.Rows[dgv1.RowCount - 2].Cells[1].Value = txtGRNo.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[2].Value = dtpGRDate.Value.ToString("dd/MM/yyyy");
                dgv1.Rows[dgv1.RowCount - 2].Cells[3].Value = cbCategory.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[4].Value = cbConsignee.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[5].Value = txtToStation.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[6].Value = cbDeliveryMode.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[7].Value = cbPayMode.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[8].Value = txtNoOfCase.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[9].Value = txtChargedWeight.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[10].Value = cbUnit.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[11].Value = txtFreight.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[12].Value = cbBillingOn.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[13].Value = cbConsignor.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[14].Value = txtActualWeight.Text;
                // Cell 15 gets a single space in both branches and is not read back by
                // dgv1_CellDoubleClick.
                dgv1.Rows[dgv1.RowCount - 2].Cells[15].Value = " ";
                // Station codes are written from the ToStnCode and FrmStnCode fields as they
                // stand, not looked up here. They must already match the station text, either from
                // the station grids or from dgv1_CellDoubleClick restoring them.
                dgv1.Rows[dgv1.RowCount - 2].Cells[16].Value = ToStnCode;
                dgv1.Rows[dgv1.RowCount - 2].Cells[17].Value = CodeConsignee;
                dgv1.Rows[dgv1.RowCount - 2].Cells[18].Value = CodeConsignor;
                dgv1.Rows[dgv1.RowCount - 2].Cells[19].Value = CodeCategory;
                dgv1.Rows[dgv1.RowCount - 2].Cells[20].Value = UnitCode;
                dgv1.Rows[dgv1.RowCount - 2].Cells[21].Value = txtFromStation.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[22].Value = FrmStnCode;
                dgv1.Rows[dgv1.RowCount - 2].Cells[23].Value = txtTransitGRNo.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[24].Value = cbAgent.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[25].Value = AgentCode;
                dgv1.Rows[dgv1.RowCount - 2].Cells[26].Value = txtRate.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[27].Value = txtPrivateMark.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[28].Value = txtDoorDelvCharges.Text;
                dgv1.Rows[dgv1.RowCount - 2].Cells[29].Value = txtOtherCharges.Text;
            }
            else
            {
                // The edit branch overwrites every cell except the serial in cell 0, so the row
                // keeps its position and number.
                dgv1.Rows[RowNo].Cells[1].Value = txtGRNo.Text;
                dgv1.Rows[RowNo].Cells[2].Value = dtpGRDate.Value.ToString("dd/MM/yyyy");
                dgv1.Rows[RowNo].Cells[3].Value = cbCategory.Text;
                dgv1.Rows[RowNo].Cells[4].Value = cbConsignee.Text;
                dgv1.Rows[RowNo].Cells[5].Value = txtToStation.Text;
                dgv1.Rows[RowNo].Cells[6].Value = cbDeliveryMode.Text;
                dgv1.Rows[RowNo].Cells[7].Value = cbPayMode.Text;
                dgv1.Rows[RowNo].Cells[8].Value = txtNoOfCase.Text;
                dgv1.Rows[RowNo].Cells[9].Value = txtChargedWeight.Text;
                dgv1.Rows[RowNo].Cells[10].Value = cbUnit.Text;
                dgv1.Rows[RowNo].Cells[11].Value = txtFreight.Text;
                dgv1.Rows[RowNo].Cells[12].Value = cbBillingOn.Text;
                dgv1.Rows[RowNo].Cells[13].Value = cbConsignor.Text;
                dgv1.Rows[RowNo].Cells[14].Value = txtActualWeight.Text;
                dgv1.Rows[RowNo].Cells[15].Value = " ";
                dgv1.Rows[RowNo].Cells[16].Value = ToStnCode;
                dgv1.Rows[RowNo].Cells[17].Value = CodeConsignee;
                dgv1.Rows[RowNo].Cells[18].Value = CodeConsignor;
                dgv1.Rows[RowNo].Cells[19].Value = CodeCategory;
                dgv1.Rows[RowNo].Cells[20].Value = UnitCode;
                dgv1.Rows[RowNo].Cells[21].Value = txtFromStation.Text;
                dgv1.Rows[RowNo].Cells[22].Value = FrmStnCode;
                dgv1.Rows[RowNo].Cells[23].Value = txtTransitGRNo.Text;
                dgv1.Rows[RowNo].Cells[24].Value = cbAgent.Text;
                dgv1.Rows[RowNo].Cells[25].Value = AgentCode;
                dgv1.Rows[RowNo].Cells[26].Value = txtRate.Text;
                dgv1.Rows[RowNo].Cells[27].Value = txtPrivateMark.Text;
                dgv1.Rows[RowNo].Cells[28].Value = txtDoorDelvCharges.Text;
                dgv1.Rows[RowNo].Cells[29].Value = txtOtherCharges.Text;
                // Resetting EditingRow makes the next add append a new row instead of overwriting RowNo
                // again.
                EditingRow = false;
            }

            // Totals are rebuilt from zero over every row except the trailing placeholder, so
            // edited and new rows count alike. Convert.ToDecimal throws FormatException on an
            // empty string, which is why txt_Leave turns a blank box into "0".
            decimal TotCase = 0;
            decimal WeiTot = 0;
            decimal FreTotal = 0;
            decimal DoorDelvTotal = 0;
            decimal OtherChrgTotal = 0;
            for (int i = 0; i < dgv1.RowCount - 1; i++)
            {
                FreTotal = FreTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[11].Value);
                DoorDelvTotal = DoorDelvTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[28].Value);
                OtherChrgTotal = OtherChrgTotal + Convert.ToDecimal(dgv1.Rows[i].Cells[29].Value);
                TotCase = TotCase + Convert.ToDecimal(dgv1.Rows[i].Cells[8].Value);
                WeiTot = WeiTot + Convert.ToDecimal(dgv1.Rows[i].Cells[9].Value);
            }
            txtDoorDelvTotal.Text = Math.Round(DoorDelvTotal, 2).ToString();
            txtOtherTotal.Text = Math.Round(OtherChrgTotal, 2).ToString();
            txtFreightTotal.Text = Math.Round(FreTotal, 2).ToString();
            // Door-delivery and other charges are subtracted from freight: for example, freight
            // 1000, door 50 and other 20 give 930. The case and weight totals are shown unrounded.
            txtGrandTotal.Text = Math.Round((FreTotal - DoorDelvTotal - OtherChrgTotal), 2).ToString();
            txtTotalCase.Text = TotCase.ToString();
            txtTotalWeight.Text = WeiTot.ToString();

            // Only the per-GR fields are cleared. Category, unit, stations, transit GR, agent,
            // pay, delivery and billing modes, the GR date and the two charge boxes keep their
            // values for the next entry.
            txtGRNo.Text = "";

            cbConsignee.Text = "";
            cbConsignor.Text = "";
            txtPrivateMark.Text = "";
            txtNoOfCase.Text = "0";
            txtActualWeight.Text = "0.00";
            txtChargedWeight.Text = "0.00";
            txtRate.Text = "0";
            txtFreight.Text = "0";
            txtGRNo.Focus();

        }

        #endregion

        #region "Common key Down for Reset"
        /// <summary>
        /// Shared numeric filter: it lets through only digits, one '.', and control keys, and it
        /// stops a third decimal digit. The cap applies only when the caret is right of the dot:
        /// with "12.34", a digit typed at position 5 is blocked while one typed at position 0 is
        /// allowed.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsDigit(e.KeyChar) == false && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            //allow only one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            string text = (sender as TextBox).Text;
            string[] split = text.Split('.');
            int position = (sender as TextBox).SelectionStart;

            // IndexOf('.') is -1 when there is no dot, which passes the caret test, but
            // split.Length > 1 then fails, so whole numbers have no length cap.
            if (!char.IsControl(e.KeyChar) && text.IndexOf('.') < position && split.Length > 1 && split[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            // A blank or all-space box becomes "0" on leaving, so ProductAdd's totals get a number
            // instead of an empty string.
            if (txt.Text.Trim() == "")
                txt.Text = "0";
        }
        private void cbConsignor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '\r' is the Enter key; it only moves focus and is not marked handled.
            if (e.KeyChar == '\r')
            {
                cbConsignee.Focus();
            }
        }
        private void cbBillingOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                // The first two billing-basis entries lead to txtRate and any other entry leads to
                // txtFreight. With no selection, SelectedIndex is -1, so focus goes to txtFreight.
                if (cbBillingOn.SelectedIndex == 0 || cbBillingOn.SelectedIndex == 1)
                {
                    txtRate.Focus();
                }
                else
                {
                    txtFreight.Focus();
                }
            }
        }
        /// <summary>
        /// Enter walks the shortage and damage inputs in this order: case count, quantity, unit,
        /// then the damage case count. Only digits are kept, since '\r' and Backspace are control
        /// characters and pass.
        /// </summary>
        private void txtNoOfCaseShortage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtQtyShortage.Focus();
            }
            if (char.IsDigit(e.KeyChar) == false && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void txtNoOfCaseDiamage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtQtyDiamage.Focus();
            }
            if (char.IsDigit(e.KeyChar) == false && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The numeric rules match txt_KeyPress, but the two-decimal cap ignores caret position.
        /// Once the text from the dot onward is three characters, e.g. "5.25", every further digit
        /// is blocked, even before the dot. When some text is selected the check is skipped, so the
        /// selection can be typed over.
        /// </summary>
        private void txtQtyShortage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbUnitShortage.Focus();
            }
            if (char.IsDigit(e.KeyChar) == false && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            //allow only one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtQtyShortage.SelectionLength == 0)
            {
                if (txtQtyShortage.Text.IndexOf('.') > -1)
                {
                    if (txtQtyShortage.Text.Substring(txtQtyShortage.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Mirrors txtQtyShortage_KeyPress for the damage quantity and ends the Enter chain at
        /// cbUnitDiamage.
        /// </summary>
        private void txtQtyDiamage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbUnitDiamage.Focus();
            }
            if (char.IsDigit(e.KeyChar) == false && e.KeyChar != '.' && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
            //allow only one decimal point
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;

            if (!char.IsControl(e.KeyChar) && txtQtyDiamage.SelectionLength == 0)
            {
                if (txtQtyDiamage.Text.IndexOf('.') > -1)
                {
                    if (txtQtyDiamage.Text.Substring(txtQtyDiamage.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
        }
        private void cbUnitShortage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                txtNoOfCaseDiamage.Focus();
            }
        }
        private void cbUnitDiamage_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {

                // StatusCheck is set to true by BillOpen, so a challan opened from dgvList is
                // updated through MODIFY while a new one goes through SAVE.
                if (StatusCheck == false)
                {
                    SAVE();
                }
                else
                {
                    MODIFY();
                }
            }
        }
        #endregion

        #region "GridView ForAdding Data"
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || dgv1.Rows[e.RowIndex].IsNewRow)
                return;
            EditingRow = true;
            // This uses CurrentRow, not e.RowIndex. A header double-click or the empty new-row
            // is ignored above, since its cells are null.
            RowNo = dgv1.CurrentRow.Index;
            // Cells 1 to 29 are copied back into the inputs, skipping 0, 15 and 25. AgentCode is
            // left alone because ProductAdd looks it up again from cbAgent. ToStnCode and
            // FrmStnCode must be restored here because ProductAdd writes them unchanged.
            txtGRNo.Text = dgv1.Rows[RowNo].Cells[1].Value.ToString();
            dtpGRDate.Value = Convert.ToDateTime(dgv1.Rows[RowNo].Cells[2].Value);
            cbCategory.Text = dgv1.Rows[RowNo].Cells[3].Value.ToString();
            cbConsignee.Text = dgv1.Rows[RowNo].Cells[4].Value.ToString();
            txtToStation.Text = dgv1.Rows[RowNo].Cells[5].Value.ToString();
            dgvToStation.Visible = false;
            cbDeliveryMode.Text = dgv1.Rows[RowNo].Cells[6].Value.ToString();
            cbPayMode.Text = dgv1.Rows[RowNo].Cells[7].Value.ToString();
            txtNoOfCase.Text = dgv1.Rows[RowNo].Cells[8].Value.ToString();
            txtChargedWeight.Text = dgv1.Rows[RowNo].Cells[9].Value.ToString();
            cbUnit.Text = dgv1.Rows[RowNo].Cells[10].Value.ToString();
            txtFreight.Text = dgv1.Rows[RowNo].Cells[11].Value.ToString();
            cbBillingOn.Text = dgv1.Rows[RowNo].Cells[12].Value.ToString();
            cbConsignor.Text = dgv1.Rows[RowNo].Cells[13].Value.ToString();
            txtActualWeight.Text = dgv1.Rows[RowNo].Cells[14].Value.ToString();
            ToStnCode = dgv1.Rows[RowNo].Cells[16].Value.ToString();
            CodeConsignee = dgv1.Rows[RowNo].Cells[17].Value.ToString();
            CodeConsignor = dgv1.Rows[RowNo].Cells[18].Value.ToString();
            CodeCategory = dgv1.Rows[RowNo].Cells[19].Value.ToString();
            UnitCode = dgv1.Rows[RowNo].Cells[20].Value.ToString();
            txtFromStation.Text = dgv1.Rows[RowNo].Cells[21].Value.ToString();
            FrmStnCode = dgv1.Rows[RowNo].Cells[22].Value.ToString();
            // Setting txtFromStation.Text above raises txtFromStation_TextChanged, which can show
            // dgvFromStation with matches, so the grid is hidden again here.
            dgvFromStation.Visible = false;
            txtTransitGRNo.Text = dgv1.Rows[RowNo].Cells[23].Value.ToString();
            cbAgent.Text = dgv1.Rows[RowNo].Cells[24].Value.ToString();
            txtRate.Text = dgv1.Rows[RowNo].Cells[26].Value.ToString();
            // Cell 27 is the only cell checked for null; when it is null, txtPrivateMark keeps
            // whatever it held.
            if (dgv1.Rows[RowNo].Cells[27].Value != null)
                txtPrivateMark.Text = dgv1.Rows[RowNo].Cells[27].Value.ToString();
            txtDoorDelvCharges.Text = dgv1.Rows[RowNo].Cells[28].Value.ToString();
            txtOtherCharges.Text = dgv1.Rows[RowNo].Cells[29].Value.ToString();
            txtGRNo.Focus();
        }
        #endregion

        #region "Station In"

        private void txtFromStation_Enter(object sender, EventArgs e)
        {
            // Assigning a space and then an empty string forces TextChanged even when the box is
            // already empty. The station query then runs with an empty prefix and lists every
            // district.
            if (txtFromStation.Text.Trim() == "")
            {
                txtFromStation.Text = " ";
                txtFromStation.Text = "";
            }
        }
        private void txtFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvFromStation.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                // F2 opens frmDistt as a child of the same MDI parent; it is shown modelessly, so
                // this handler neither waits for it nor reloads the list.
                frmDistt obj = new frmDistt();
                obj.MdiParent = this.MdiParent;
                obj.Show();
            }
        }
        private void txtFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // FrmStnName holds the row dgvFromStation_RowEnter last reported, so Enter
                // replaces the typed text with that selection. An empty name, as from the blank
                // trailing row, raises the warning and keeps focus here.
                txtFromStation.Text = FrmStnName;
                if (txtFromStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromStation.Focus();
                }
                else
                {
                    dgvFromStation.Visible = false;
                    txtToStation.Focus();
                }
            }
        }
        private void txtFromStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Single quotes are doubled before the text goes into the LIKE pattern, and the
                // trailing % makes it a prefix match: for example, "Ba" finds every district
                // starting with "Ba".
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode ";
                SQL = SQL + " Where District like '" + txtFromStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // InsertAt at Rows.Count appends one empty row after the matches. Its cells
                    // are DBNull, which ToString turns into "", so choosing it yields an empty
                    // station name.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    dgvFromStation.Visible = true;
                    dgvFromStation.DataSource = dt;
                }
                else
                    dgvFromStation.Visible = false;
                // Column 2 holds DstCode; it is hidden but read as cell 2 by the row handlers.
                // When nothing matches, DataSource is not replaced, and any exception here, such
                // as a missing column, is swallowed by the empty catch.
                dgvFromStation.Columns[0].Width = 201;
                dgvFromStation.Columns[1].Width = 150;
                dgvFromStation.Columns[2].Visible = false;
            }
            catch (Exception)
            {
            }
        }
        private void dgvFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // The code reads the row just above CurrentRow: with CurrentRow.Index 3 it
                    // takes row 2. On the first row the index is -1, the indexer throws, and the
                    // empty catch leaves name, code and focus unchanged.
                    int rIndex = dgvFromStation.CurrentRow.Index - 1;
                    FrmStnName = dgvFromStation.Rows[rIndex].Cells[0].Value.ToString();
                    FrmStnCode = dgvFromStation.Rows[rIndex].Cells[2].Value.ToString();
                    txtFromStation.Text = FrmStnName;
                    txtToStation.Focus();
                    dgvFromStation.Visible = false;
                }
            }
            catch (Exception)
            {

            }
        }
        private void dgvFromStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Negative row indexes are ignored. Each row move copies the name and the hidden code,
            // so Enter in either the grid or txtFromStation can use them.
            if (e.RowIndex >= 0)
            {
                FrmStnName = dgvFromStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                FrmStnCode = dgvFromStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }

        }
        private void dgvFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the text box without hiding the grid or changing the chosen
            // station.
            if (e.KeyData == Keys.Escape)
            {
                txtFromStation.Focus();
            }
        }
        #endregion

        #region "Bill Open"
        private void BillOpen(string BlNo)
        {
            // StatusCheck = true routes the later Enter on cbUnitDiamage to MODIFY. fillChallan
            // fills the header fields and fillModifiedGrid gets the same number.
            dgvList.Visible = false;
            StatusCheck = true;
            fillChallan(BlNo);

            fillModifiedGrid(BlNo);

        }
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 of dgvList's current row is taken as the receive number passed to BillOpen.
            BillOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }
        private void fillChallan(string ChNo)
        {
            DataTable dtChallan;
            // Quotes are doubled before the number goes into the WHERE clause. A null number stays
            // null and concatenates as an empty string, giving tSchrRecvNo=''.
            string safeChNo = ChNo == null ? null : ChNo.Replace("'", "''");
            // The form title picks the table: the docket receive table for that exact title,
            // otherwise the receive-and-issue table. Both queries also filter by the current
            // company and financial-year codes.
            if (GeneralClass.CompSubType == "Logistics")
            {
                if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
                {
                    SQL = " Select tSchrSno, tSchrRecvNo, tSchrRecvDate, mLedger.Party, Vehicle.Party as Veh, tSchrChallanNo, tSchrChallanDate, " +
                    " tSchrGrandTotal , tSchrRemarks, tSchrTotalCase, tSchrTotalWeight, tSchrNoOfCaseShort, tSchrWeightShort, tSchrNoOfCaseDiamage, " +
                    " tSchrWeightDiamage, tSchrFreightTot, tSchrDoorDelvTot, tSchrOtherChrgsTot, PhdName as StaffVeh from tptDocChallanReceive Join mLedger on tptDocChallanReceive.tSchrLdgCode=mLedger.LdgCode " +
                    " Join mLedger as Vehicle on tptDocChallanReceive.tSchrVehCode=Vehicle.LdgCode Left Join mPhoneDirectory on tptDocChallanReceive.tSchrPhdCode=mPhoneDirectory.PhdCode " +
                    " Where tSchrRecvNo='" + safeChNo + "' and tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "' ";

                }
                else
                {
                    // The totals are aliased to the tSchr names so the code below reads the same
                    // column names whichever table was queried. The first fifteen columns are read
                    // by position and line up in both SELECT lists.
                    SQL = " Select tIthrSno, tIthrRecvNo, tIthrRecvDate, mLedger.Party, Vehicle.Party as Veh, tIthrChallanNo, tIthrChallanDate,  " +
                     " tIthrGrandTotal , tIthrRemarks, tIthrTotalCase, tIthrTotalWeight, tIthrNoOfCaseShort, tIthrWeightShort, tIthrNoOfCaseDiamage, " +
                     " tIthrWeightDiamage, tIthrFreightTot as tSchrFreightTot, tIthrDoorDelvTot as tSchrDoorDelvTot, tIthrOtherChrgsTot as tSchrOtherChrgsTot, PhdName as StaffVeh from tptDocChRecIssToThr " +
                     " Join mLedger on tptDocChRecIssToThr.tIthrLdgCode=mLedger.LdgCode" +
                     " Join mLedger as Vehicle on tptDocChRecIssToThr.tIthrVehCode=Vehicle.LdgCode " +
                     " Left Join mPhoneDirectory on tptDocChRecIssToThr.tIthrPhdCode =mPhoneDirectory.PhdCode " +
                     " Where tIthrRecvNo='" + safeChNo + "' and tptDocChRecIssToThr.CompId='" + GeneralClass.CompID + "' and tptDocChRecIssToThr.FnYrCode='" + GeneralClass.FnYrCode + "' ";

                }
            }

            dtChallan = GeneralClass.SelectionQuery(SQL);
            // Rows[0] expects the receive number to match a row: no match makes the indexer throw,
            // and with several matches only the first is shown.
            txtSno.Text = dtChallan.Rows[0][0].ToString();
            txtReceiveNo.Text = dtChallan.Rows[0][1].ToString();
            dtpReceive.Value = Convert.ToDateTime(dtChallan.Rows[0][2]);
            txtParty.Text = dtChallan.Rows[0][3].ToString();
            pnlLedger.Visible = false;
            txtVehicleNo.Text = dtChallan.Rows[0][4].ToString();
            pnlVehicle.Visible = false;
            txtChallanNo.Text = dtChallan.Rows[0][5].ToString();
            dtpChallan.Value = Convert.ToDateTime(dtChallan.Rows[0][6]);
            txtGrandTotal.Text = dtChallan.Rows[0][7].ToString();
            txtRemarks.Text = dtChallan.Rows[0][8].ToString();
            txtTotalCase.Text = dtChallan.Rows[0][9].ToString();
            txtTotalWeight.Text = dtChallan.Rows[0][10].ToString();
            txtNoOfCaseShortage.Text = dtChallan.Rows[0][11].ToString();
            txtQtyShortage.Text = dtChallan.Rows[0][12].ToString();
            txtNoOfCaseDiamage.Text = dtChallan.Rows[0][13].ToString();
            txtQtyDiamage.Text = dtChallan.Rows[0][14].ToString();

            txtFreightTotal.Text = dtChallan.Rows[0]["tSchrFreightTot"].ToString();
            txtDoorDelvTotal.Text = dtChallan.Rows[0]["tSchrDoorDelvTot"].ToString();
            txtOtherTotal.Text = dtChallan.Rows[0]["tSchrOtherChrgsTot"].ToString();
            // StaffVeh comes from a LEFT JOIN, so a challan with no phone-directory entry yields
            // DBNull, shown as an empty cbStaffVeh.
            cbStaffVeh.Text = dtChallan.Rows[0]["StaffVeh"].ToString();
        }
        #endregion
    }
}
