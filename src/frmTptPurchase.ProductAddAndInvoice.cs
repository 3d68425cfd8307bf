/*
 * Builds and edits the line grid of a transport purchase entry form. ProductAdd maps the selected
 * combo names to codes through the cached lookup tables, writes one dgv1 row from the entry
 * fields, recomputes the footer totals and resets the per-line fields. dgv1_CellDoubleClick copies
 * a row back and sets EditingRow and RowNo, so the next ProductAdd overwrites that row. The
 * from-station box drives a filtered dgvFromStation list whose row moves keep FrmStnName and
 * FrmStnCode current. BillOpen loads a saved bill's header and lines and sets StatusCheck, so the
 * Enter handler on cbUnitDiamage calls MODIFY instead of SAVE.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Globalization;
namespace DRATAVIO
{
    public partial class frmTptPurchase : Form, ICommon
    {
        /// <summary>
        /// Both a new line and an edit of a double-clicked line go through here. When EditingRow is set,
        /// the line at RowNo is overwritten in place. Otherwise a new grid row is appended.
        /// </summary>
        private void ProductAdd()
        {
            try
            {
                // Each lookup maps the displayed name to its code by exact text match. First
                // throws when no row matches, and the catch reports it before any grid row is
                // touched. A blank combo leaves its code variable holding whatever it had before,
                // such as a code restored by dgv1_CellDoubleClick.
                if (cbParty.Text.Trim() != "")
                    PartyCode = dtParty.AsEnumerable().Where(r => r["Party"].ToString() == cbParty.Text).Select(d => d["LdgCode"].ToString()).First();
                if (cbConsignee.Text.Trim() != "")
                    CodeConsignee = dtConsignee.AsEnumerable().Where(r => r["ConName"].ToString() == cbConsignee.Text).Select(d => d["LdgCode"].ToString()).First();
                if (cbConsignor.Text.Trim() != "")
                    CodeConsignor = dtConsignor.AsEnumerable().Where(r => r["ConName"].ToString() == cbConsignor.Text).Select(d => d["ConCode"].ToString()).First();
                if (cbUnit.Text.Trim() != "")
                    UnitCode = dtUnits.AsEnumerable().Where(r => r["Unit"].ToString() == cbUnit.Text).Select(d => d["UntCode"].ToString()).First();
                if (cbCategory.Text.Trim() != "")
                    CodeCategory = dtCategory.AsEnumerable().Where(r => r["Category"].ToString() == cbCategory.Text).Select(d => d["CatCode"].ToString()).First();
                if (cbVehicle.Text.Trim() != "")
                    Vcode = dtVehicles.AsEnumerable().Where(r => r["Party"].ToString() == cbVehicle.Text).Select(d => d["LdgCode"].ToString()).First();
                // Runs after the lookups and before any grid change, so if it throws, the catch
                // shows its message and the grid stays as it was.
                ValidationsInRowAdd();
                // In edit mode RowNo, set by dgv1_CellDoubleClick, names the row to overwrite, and
                // its DcSr value is left as it was.
                int Rno = RowNo;
                if (EditingRow == false)
                {
                    // The grid keeps an empty placeholder row at its end, so the row just added
                    // sits second from last. Example: an empty grid has RowCount 1. After Add it
                    // is 2, Rno is 0 and DcSr becomes "1".
                    dgv1.Rows.Add();
                    Rno = dgv1.RowCount - 2;
                    dgv1.Rows[Rno].Cells["DcSr"].Value = (dgv1.RowCount - 1).ToString();
                }
                else
                {
                    // Clearing EditingRow here means only the one add that follows a double-click
                    // replaces a row. Later adds append again.
                    EditingRow = false;
                }
                dgv1.Rows[Rno].Cells["DcGrNo"].Value = txtGRNo.Text;
                dgv1.Rows[Rno].Cells["DcGrDate"].Value = dtpGRDate.Value.ToString("dd/MM/yyyy");
                dgv1.Rows[Rno].Cells["DcParty"].Value = cbParty.Text;
                dgv1.Rows[Rno].Cells["DcVehicle"].Value = cbVehicle.Text;
                dgv1.Rows[Rno].Cells["DcPayMode"].Value = cbPayMode.Text;
                dgv1.Rows[Rno].Cells["DcBillingOn"].Value = cbBillingOn.Text;
                dgv1.Rows[Rno].Cells["DcChargedWeight"].Value = txtChargedWeight.Text;
                dgv1.Rows[Rno].Cells["DcUnit"].Value = cbUnit.Text;
                dgv1.Rows[Rno].Cells["DcRate"].Value = txtRate.Text;
                dgv1.Rows[Rno].Cells["DcAmount"].Value = txtFreight.Text;
                dgv1.Rows[Rno].Cells["DcAdvance"].Value = txtAdvance.Text;
                dgv1.Rows[Rno].Cells["DcBalance"].Value = txtBalance.Text;
                dgv1.Rows[Rno].Cells["DcParticulars"].Value = cbCategory.Text;
                dgv1.Rows[Rno].Cells["DcNoOfCase"].Value = txtNoOfCase.Text;
                dgv1.Rows[Rno].Cells["DcActWeight"].Value = txtActualWeight.Text;
                dgv1.Rows[Rno].Cells["DcConsignor"].Value = cbConsignor.Text;
                dgv1.Rows[Rno].Cells["DcConsingee"].Value = cbConsignee.Text;
                dgv1.Rows[Rno].Cells["DcFromStn"].Value = txtFromStation.Text;
                dgv1.Rows[Rno].Cells["DcToStn"].Value = txtToStation.Text;
                dgv1.Rows[Rno].Cells["DcToStn2"].Value = txtToStation2.Text;
                dgv1.Rows[Rno].Cells["DcDelvMode"].Value = cbDeliveryMode.Text;
                dgv1.Rows[Rno].Cells["DcType"].Value = cbType.Text;
                dgv1.Rows[Rno].Cells["DcContainerNo"].Value = txtContainerNo.Text;
                dgv1.Rows[Rno].Cells["DcSealNo"].Value = txtSealNo.Text;
                // Every new or edited line gets a single space here. fillModifiedGrid puts the
                // party bill number in this cell when a bill is loaded.
                dgv1.Rows[Rno].Cells["DcRemarks"].Value = " ";
                // The party, vehicle, consignor, consignee, category and unit codes come from the
                // lookups above. The station codes come from the station pickers or from a row
                // copied back by a double-click, because ProductAdd does not look them up.
                dgv1.Rows[Rno].Cells["DcPartyCode"].Value = PartyCode;
                dgv1.Rows[Rno].Cells["DcVehCode"].Value = Vcode;
                dgv1.Rows[Rno].Cells["DcConsignorCode"].Value = CodeConsignor;
                dgv1.Rows[Rno].Cells["DcConsigneeCode"].Value = CodeConsignee;
                dgv1.Rows[Rno].Cells["DcFronStnCode"].Value = FrmStnCode;
                dgv1.Rows[Rno].Cells["DcToStnCode"].Value = ToStnCode;
                dgv1.Rows[Rno].Cells["DcToStnCode2"].Value = ToStnCode2;
                dgv1.Rows[Rno].Cells["DcCategoryCode"].Value = CodeCategory;
                dgv1.Rows[Rno].Cells["DcUnitCode"].Value = UnitCode;
                // BookingNoIfFromGREntry is cleared below after every add, so a booking number set
                // before this call reaches this line only.
                dgv1.Rows[Rno].Cells["DcBookingNo"].Value = BookingNoIfFromGREntry;
                var TAmt = new decimal(0);
                var TQty = new decimal(0);
                var TFreight = new decimal(0);
                var TBalance = new decimal(0);
                var TAdvance = new decimal(0);
                // Totals are recomputed over every real row, stopping before the placeholder, so
                // an overwritten row is counted once with its new values. Convert.ToDecimal parses
                // each cell's text with the current culture. Text that is not a number throws, and
                // the catch reports it after the row has already been written.
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    // TAmt sums the balance column and feeds txtTotalAmount, while TBalance sums
                    // the amount column and feeds txtTotalFreight. TQty sums the case counts and
                    // TFreight sums the charged weights.
                    TAmt += Convert.ToDecimal(dgv1.Rows[i].Cells["DcBalance"].Value);
                    TBalance += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAmount"].Value);
                    TAdvance += Convert.ToDecimal(dgv1.Rows[i].Cells["DcAdvance"].Value);
                    TQty += Convert.ToDecimal(dgv1.Rows[i].Cells["DcNoOfCase"].Value);
                    TFreight += Convert.ToDecimal(dgv1.Rows[i].Cells["DcChargedWeight"].Value);
                }
                // Math.Round on a decimal rounds halves to even, so 10.125 shows as 10.12 and
                // 10.135 as 10.14. The case and weight totals written further down are shown
                // unrounded.
                txtTotalAmount.Text = (Math.Round(TAmt, 2)).ToString();
                txtTotalFreight.Text = (Math.Round(TBalance, 2)).ToString();
                txtTotalAdvance.Text = (Math.Round(TAdvance, 2)).ToString();
                // Only the per-line fields are reset. Unit, category, pay mode, billing basis,
                // delivery mode and type keep their values for the next line. The station codes
                // also stay set, although their text boxes are cleared.
                txtGRNo.Text = "";
                BookingNoIfFromGREntry = "";
                txtNoOfCase.Text = "0";
                txtActualWeight.Text = "0.00";
                txtChargedWeight.Text = "0.00";
                txtRate.Text = "0";
                txtFreight.Text = "0";
                txtContainerNo.Text = "";
                txtSealNo.Text = "";
                txtAdvance.Text = "0";
                txtBalance.Text = "0";

                // SelectedIndex -1 clears the selection and the shown text. The next add therefore
                // leaves these codes unchanged unless a new choice is made.
                cbParty.SelectedIndex = -1;
                cbConsignee.SelectedIndex = -1;
                cbConsignor.SelectedIndex = -1;
                cbVehicle.SelectedIndex = -1;
                // For the from-station box, this change raises TextChanged, which can show the
                // suggestion list again. Hiding the list must therefore come after clearing the
                // text.
                txtFromStation.Text = null;
                dgvFromStation.Visible = false;
                txtToStation.Text = null;
                dgvToStation.Visible = false;
                txtToStation2.Text = null;
                dgvToStation2.Visible = false;

                txtGRNo.Focus();
                txtTotalCase.Text = TQty.ToString();
                txtTotalWeight.Text = TFreight.ToString();
                // Called only after the footer totals have been written into their boxes.
                TaxCalcBillWise();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            // Whichever text boxes share this handler get "0" when left blank. This keeps their
            // text convertible to a number instead of an empty string.
            TextBox add = sender as TextBox;
            add.Name = (sender as TextBox).Name;
            add.Text = (sender as TextBox).Text;
            if (add.Text.Trim() == "")
                add.Text = "0";
        }

        /// <summary>
        /// Enter moves focus along the entry order, from consignor to consignee.
        /// </summary>
        private void cbConsignor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbConsignee.Focus();
        }

        private void cbBillingOn_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtRate.Focus();
            }
        }

        private void txtNoOfCaseShortage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass, and any other non-digit is swallowed, so
            // only whole numbers can be typed.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtNoOfCaseDiamage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same whole-number filter as txtNoOfCaseShortage_KeyPress.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
                e.Handled = true;
        }

        private void txtQtyShortage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, control characters and the period pass the first check. The second check
            // rejects a period when the text already has one, so 12.5 can be typed but 12.5.1
            // cannot.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)46))
                e.Handled = true;
            // only allow one decimal point
            if ((e.KeyChar == (char)46) && ((sender as TextBox).Text.IndexOf(e.KeyChar) > -1))
                e.Handled = true;
        }

        private void txtQtyDiamage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same one-period decimal filter as txtQtyShortage_KeyPress.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != (char)46))
                e.Handled = true;
            // only allow one decimal point
            if ((e.KeyChar == (char)46) && ((sender as TextBox).Text.IndexOf(e.KeyChar) > -1))
                e.Handled = true;
        }

        private void cbUnitShortage_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void cbUnitDiamage_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter here saves the whole bill. StatusCheck is false for a new entry, which gives
            // SAVE. BillOpen sets it to true, which gives MODIFY for a loaded bill.
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (StatusCheck == false)
                    SAVE();
                else
                    MODIFY();
            }
        }

        /// <summary>
        /// Copies the chosen grid row back into the entry fields and sets EditingRow. The next ProductAdd
        /// then overwrites this row instead of appending one. Double-clicking the empty placeholder
        /// row does nothing, because its cells hold null.
        /// </summary>
        private void dgv1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgv1.CurrentRow.IsNewRow)
                return;
            EditingRow = true;
            RowNo = dgv1.CurrentRow.Index;
            // Every cell is read through Value.ToString, so a real row with a null cell throws
            // here, and this handler has no catch.
            txtGRNo.Text = dgv1.Rows[RowNo].Cells["DcGrNo"].Value.ToString();
            // The date cell holds a "dd/MM/yyyy" string. It is read back with that same exact
            // format, so the day and month order does not depend on the culture.
            dtpGRDate.Value = DateTime.ParseExact(dgv1.Rows[RowNo].Cells["DcGrDate"].Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
            cbCategory.Text = dgv1.Rows[RowNo].Cells["DcParticulars"].Value.ToString();
            cbConsignee.Text = dgv1.Rows[RowNo].Cells["DcConsingee"].Value.ToString();
            cbConsignor.Text = dgv1.Rows[RowNo].Cells["DcConsignor"].Value.ToString();
            txtToStation.Text = dgv1.Rows[RowNo].Cells["DcToStn"].Value.ToString();
            dgvToStation.Visible = false;
            txtToStation2.Text = dgv1.Rows[RowNo].Cells["DcToStn2"].Value.ToString();
            dgvToStation2.Visible = false;
            cbDeliveryMode.Text = dgv1.Rows[RowNo].Cells["DcDelvMode"].Value.ToString();
            cbPayMode.Text = dgv1.Rows[RowNo].Cells["DcPayMode"].Value.ToString();
            txtNoOfCase.Text = dgv1.Rows[RowNo].Cells["DcNoOfCase"].Value.ToString();
            txtChargedWeight.Text = dgv1.Rows[RowNo].Cells["DcChargedWeight"].Value.ToString();
            cbUnit.Text = dgv1.Rows[RowNo].Cells["DcUnit"].Value.ToString();
            cbBillingOn.Text = dgv1.Rows[RowNo].Cells["DcBillingOn"].Value.ToString();
            cbConsignor.Text = dgv1.Rows[RowNo].Cells["DcConsignor"].Value.ToString();
            txtActualWeight.Text = dgv1.Rows[RowNo].Cells["DcActWeight"].Value.ToString();
            // The hidden code cells are restored along with the names. Stations, whose codes
            // ProductAdd never looks up, therefore keep their codes when the line is re-added.
            ToStnCode = dgv1.Rows[RowNo].Cells["DcToStnCode"].Value.ToString();
            ToStnCode2 = dgv1.Rows[RowNo].Cells["DcToStnCode2"].Value.ToString();
            CodeConsignee = dgv1.Rows[RowNo].Cells["DcConsigneeCode"].Value.ToString();
            CodeConsignor = dgv1.Rows[RowNo].Cells["DcConsignorCode"].Value.ToString();
            CodeCategory = dgv1.Rows[RowNo].Cells["DcCategoryCode"].Value.ToString();
            UnitCode = dgv1.Rows[RowNo].Cells["DcUnitCode"].Value.ToString();
            txtFromStation.Text = dgv1.Rows[RowNo].Cells["DcFromStn"].Value.ToString();
            FrmStnCode = dgv1.Rows[RowNo].Cells["DcFronStnCode"].Value.ToString();
            dgvFromStation.Visible = false;
            cbParty.Text = dgv1.Rows[RowNo].Cells["DcParty"].Value.ToString();
            txtRate.Text = dgv1.Rows[RowNo].Cells["DcRate"].Value.ToString();
            txtFreight.Text = dgv1.Rows[RowNo].Cells["DcAmount"].Value.ToString();
            txtContainerNo.Text = dgv1.Rows[RowNo].Cells["DcContainerNo"].Value.ToString();
            txtSealNo.Text = dgv1.Rows[RowNo].Cells["DcSealNo"].Value.ToString();
            txtAdvance.Text = dgv1.Rows[RowNo].Cells["DcAdvance"].Value.ToString();
            txtBalance.Text = dgv1.Rows[RowNo].Cells["DcBalance"].Value.ToString();
            cbVehicle.Text = dgv1.Rows[RowNo].Cells["DcVehicle"].Value.ToString();
            PartyCode = dgv1.Rows[RowNo].Cells["DcPartyCode"].Value.ToString();
            // DcSr, DcRemarks and DcBookingNo are not copied back. ProductAdd keeps DcSr, writes a
            // space to DcRemarks and writes the current BookingNoIfFromGREntry to DcBookingNo.
            Vcode = dgv1.Rows[RowNo].Cells["DcVehCode"].Value.ToString();            
            cbType.Text = dgv1.Rows[RowNo].Cells["DcType"].Value.ToString();
            txtGRNo.Focus();
        }

        private void txtFromStation_Enter(object sender, EventArgs e)
        {
            // Assigning the same text raises no event, so the text is changed and then restored to
            // force TextChanged on an empty box. The query then runs with only the wildcard and
            // lists every station.
            if (txtFromStation.Text.Trim() == "")
            {
                txtFromStation.Text = " ";
                txtFromStation.Text = "";
            }
        }

        private void txtFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow hands focus to the suggestion list. F2 opens the district form as a
            // non-modal MDI child, and anything added there appears here only after the text
            // changes and the list is queried again.
            if (e.KeyData == Keys.Down)
                dgvFromStation.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmDistt Obj = new frmDistt() { MdiParent = this.MdiParent };
                Obj.Show();
            }
        }

        private void txtFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter replaces the typed text with FrmStnName, the name from the last list row
                // entered. When that name is empty, the warning keeps focus in this box.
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
                // Apostrophes are doubled so the typed text stays inside the SQL string literal.
                // The trailing % makes a prefix match, and a % or _ typed by the user still acts
                // as a wildcard.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode " +
                      " Where District like '" + txtFromStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable dtStations = GeneralClass.SelectionQuery(SQL);
                if (dtStations.Rows.Count > 0)
                {
                    // An empty row is appended after the matches. Entering that row sets
                    // FrmStnName and FrmStnCode to empty strings through dgvFromStation_RowEnter,
                    // because DBNull converts to an empty string.
                    dtStations.Rows.InsertAt(dtStations.NewRow(), dtStations.Rows.Count);
                    dgvFromStation.Visible = true;
                    dgvFromStation.DataSource = dtStations;
                }
                else
                    dgvFromStation.Visible = false;

                // Column 0 is the station, 1 the state and 2 the district code, matching the
                // select order. When the grid has never been bound, this indexing throws and the
                // empty catch ignores it.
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
                if (e.KeyChar == (char)Keys.Enter)
                {
                    int i;
                    // Enter has already moved the current row down by the time this runs, so the
                    // row above is the one the user picked.
                    i = dgvFromStation.CurrentRow.Index - 1;
                    FrmStnName = dgvFromStation.Rows[i].Cells[0].Value.ToString();
                    FrmStnCode = dgvFromStation.Rows[i].Cells[2].Value.ToString();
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
            if (e.RowIndex >= 0)
            {
                // Keeps the name and code in step with the highlighted row.
                // txtFromStation_KeyPress can then take the choice even after Escape returns focus
                // to the text box.
                FrmStnName = dgvFromStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                FrmStnCode = dgvFromStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        private void dgvFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns to the text box without hiding the list or clearing the station
            // already highlighted.
            if (e.KeyData == Keys.Escape)
                txtFromStation.Focus();
        }

        private void BillOpen(string BlNo)
        {
            // The header is filled first, then the lines. StatusCheck true routes the next save
            // through MODIFY.
            dgvList.Visible = false;
            StatusCheck = true;
            fillInvoice(BlNo);
            fillModifiedGrid(BlNo);
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 of the bill list supplies the receive number that both loaders match on.
            BillOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        private void fillInvoice(string BlNo)
        {
            //Invoice Header Details
            SQL = " Select ThrPurSno, ThrPurRecvNo as RecvNo, ThrPurRecvDate as Date, Party, ThrPurInvoiceNo as InvoiceNo, ThrPurInvoiceDate as InvDate, " +
                  " ThrPurTotBox, ThrPurWeight, ThrPurRemarks, ThrPurTotalAmount, " +
                  " ThrPurTax , ThrPurRoundOff, ThrPurGrandTotal, TaxName, ThrPurTotalFreight, ThrPurTotalAdvance from tptPurchase " +
                  " Join V_ParMas on tptPurchase.ThrPurLdgCode=V_ParMas.LdgCode Join mTax on tptPurchase.ThrPurTaxCode=mTax.TaxCode " +
                  " Where tptPurchase.CompID='" + GeneralClass.CompID + "' and tptPurchase.FnYrCode='" + GeneralClass.FnYrCode + "' and tptPurchase.ThrPurRecvNo='" + BlNo.Replace("'", "''") + "' ";
            // The bill is picked by company, financial year and receive number. Inner joins to the
            // party view and the tax master mean a bill without matching master rows returns
            // nothing. Rows[0] then throws, and nothing on this path catches it.
            DataTable dtPurchase = GeneralClass.SelectionQuery(SQL);
            // The first six values are read by position, matching the select order: serial,
            // receive number, receive date, party, invoice number and invoice date.
            txtSno.Text = dtPurchase.Rows[0][0].ToString();
            txtReceiveNo.Text = dtPurchase.Rows[0][1].ToString();
            dtpReceive.Value = Convert.ToDateTime(dtPurchase.Rows[0][2]);
            txtParty.Text = dtPurchase.Rows[0][3].ToString();
            pnlLedger.Visible = false;
            txtInvoiceNo.Text = dtPurchase.Rows[0][4].ToString();
            dtpChallan.Value = Convert.ToDateTime(dtPurchase.Rows[0][5]);
            txtTotalCase.Text = dtPurchase.Rows[0]["ThrPurTotBox"].ToString();
            txtTotalWeight.Text = dtPurchase.Rows[0]["ThrPurWeight"].ToString();
            txtRemarks.Text = dtPurchase.Rows[0]["ThrPurRemarks"].ToString();
            // Totals are taken from the stored header rather than recomputed from the lines that
            // fillModifiedGrid loads.
            txtTotalAmount.Text = dtPurchase.Rows[0]["ThrPurTotalAmount"].ToString();
            cbTax.Text = dtPurchase.Rows[0]["TaxName"].ToString();
            txtTax.Text = dtPurchase.Rows[0]["ThrPurTax"].ToString();
            txtRound.Text = dtPurchase.Rows[0]["ThrPurRoundOff"].ToString();
            txtGrandTotal.Text = dtPurchase.Rows[0]["ThrPurGrandTotal"].ToString();
            txtTotalFreight.Text = dtPurchase.Rows[0]["ThrPurTotalFreight"].ToString();
            txtTotalAdvance.Text = dtPurchase.Rows[0]["ThrPurTotalAdvance"].ToString();
        }

        /// <summary>
        /// Rows are written by loop index i starting at 0. The grid is cleared beforehand, so
        /// no rows of an earlier bill or entry remain. Every join is an inner
        /// join, so a line whose party, vehicle, unit, category, consignor, consignee or any of the
        /// three stations has no master row does not appear at all.
        /// </summary>
        private void fillModifiedGrid(string BlNo)
        {
            //DataGrid1 Rows Details  
            SQL = " Select ThrGrNo, ThrGrDate, PartyMas.Party as Party, VehMas.Party as Vehicle, ThrPayMode, ThrBillingOn, " +
                  " ThrChargedWeight, Unit, ThrRate, ThrFreight, mCategory.Category as Category, ThrNoOfCase, ThrActualWeight, " +
                  " ConsignorMas.ConName as Consignor, ConsigneeMas.Party as Consignee, FromDstMas.District as FromStn, ToDstMas.District as ToStn, " +
                  " ToDstMas2.District as ToStn2, ThrDeleveryMode, ThrImpExpType, ThrContainerNo, ThrSealNo, ThrPartyBillNo, PartyMas.LdgCode as PartyCode, " +
                  " VehMas.LdgCode as VehCode, ConsignorMas.ConCode as ConsignorCode, ConsigneeMas.LdgCode as ConsigneeCodee, " +
                  " FromDstMas.DstCode as FromStnCode, ToDstMas.DstCode as ToStnCode, ToDstMas2.DstCode as ToStnCode2, CatCode, UntCode, ThrAdvance, ThrDocBookingNo " +
                  " from tptPurchaseDetail Join mLedger as PartyMas on tptPurchaseDetail.ThrParty=PartyMas.LdgCode " +
                  " Join mLedger as VehMas on tptPurchaseDetail.ThrVehicle=VehMas.LdgCode Join mUnit on tptPurchaseDetail.ThrUnit=mUnit.UntCode " +
                  " Join mCategory on tptPurchaseDetail.ThrCategory=mCategory.CatCode Join mConsignee as ConsignorMas on tptPurchaseDetail.ThrConsignor=ConsignorMas.ConCode " +
                  " Join mLedger as ConsigneeMas on tptPurchaseDetail.ThrConsignee=ConsigneeMas.LdgCode Join mDistrict as FromDstMas on tptPurchaseDetail.ThrFromStn=FromDstMas.DstCode " +
                  " Join mDistrict as ToDstMas on tptPurchaseDetail.ThrToStn=ToDstMas.DstCode Join mDistrict as ToDstMas2 on tptPurchaseDetail.ThrToStn2=ToDstMas2.DstCode " +
                  " Where tptPurchaseDetail.ThrPurRecvNo='" + BlNo.Replace("'", "''") + "' and tptPurchaseDetail.CompId='" + GeneralClass.CompID + "' and tptPurchaseDetail.FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dtDetails = GeneralClass.SelectionQuery(SQL);
            dgv1.Rows.Clear();
            for (int i = 0; i < dtDetails.Rows.Count; i++)
            {
                dgv1.Rows.Add();
                // Row i is the one just added. The cleared grid holds only the placeholder, which
                // stays after the added rows.
                dgv1.Rows[i].Cells["DcSr"].Value = (i + 1).ToString();
                dgv1.Rows[i].Cells["DcGrNo"].Value = dtDetails.Rows[i]["ThrGrNo"].ToString();
                // Dates are written as dd/MM/yyyy text, the same form ProductAdd writes and
                // dgv1_CellDoubleClick parses.
                dgv1.Rows[i].Cells["DcGrDate"].Value = Convert.ToDateTime(dtDetails.Rows[i]["ThrGrDate"]).ToString("dd/MM/yyyy");
                dgv1.Rows[i].Cells["DcParty"].Value = dtDetails.Rows[i]["Party"].ToString();
                dgv1.Rows[i].Cells["DcVehicle"].Value = dtDetails.Rows[i]["Vehicle"].ToString();
                dgv1.Rows[i].Cells["DcPayMode"].Value = dtDetails.Rows[i]["ThrPayMode"].ToString();
                dgv1.Rows[i].Cells["DcBillingOn"].Value = dtDetails.Rows[i]["ThrBillingOn"].ToString();
                dgv1.Rows[i].Cells["DcChargedWeight"].Value = dtDetails.Rows[i]["ThrChargedWeight"].ToString();
                dgv1.Rows[i].Cells["DcUnit"].Value = dtDetails.Rows[i]["Unit"].ToString();
                dgv1.Rows[i].Cells["DcRate"].Value = dtDetails.Rows[i]["ThrRate"].ToString();
                dgv1.Rows[i].Cells["DcAmount"].Value = dtDetails.Rows[i]["ThrFreight"].ToString();
                dgv1.Rows[i].Cells["DcAdvance"].Value = dtDetails.Rows[i]["ThrAdvance"].ToString();
                // Balance is recomputed as freight minus advance, rounded to two places; for
                // example 1500 - 250.5 gives 1249.50. It is stored as a decimal, while the other
                // cells hold strings.
                dgv1.Rows[i].Cells["DcBalance"].Value = Math.Round((Convert.ToDecimal(dtDetails.Rows[i]["ThrFreight"]) - Convert.ToDecimal(dtDetails.Rows[i]["ThrAdvance"])), 2);
                dgv1.Rows[i].Cells["DcParticulars"].Value = dtDetails.Rows[i]["Category"].ToString();
                dgv1.Rows[i].Cells["DcNoOfCase"].Value = dtDetails.Rows[i]["ThrNoOfCase"].ToString();
                dgv1.Rows[i].Cells["DcActWeight"].Value = dtDetails.Rows[i]["ThrActualWeight"].ToString();
                dgv1.Rows[i].Cells["DcConsignor"].Value = dtDetails.Rows[i]["Consignor"].ToString();
                dgv1.Rows[i].Cells["DcConsingee"].Value = dtDetails.Rows[i]["Consignee"].ToString();
                dgv1.Rows[i].Cells["DcFromStn"].Value = dtDetails.Rows[i]["FromStn"].ToString();
                dgv1.Rows[i].Cells["DcToStn"].Value = dtDetails.Rows[i]["ToStn"].ToString();
                dgv1.Rows[i].Cells["DcToStn2"].Value = dtDetails.Rows[i]["ToStn2"].ToString();
                dgv1.Rows[i].Cells["DcDelvMode"].Value = dtDetails.Rows[i]["ThrDeleveryMode"].ToString();
                dgv1.Rows[i].Cells["DcType"].Value = dtDetails.Rows[i]["ThrImpExpType"].ToString();
                dgv1.Rows[i].Cells["DcContainerNo"].Value = dtDetails.Rows[i]["ThrContainerNo"].ToString();
                dgv1.Rows[i].Cells["DcSealNo"].Value = dtDetails.Rows[i]["ThrSealNo"].ToString();
                // Position 22 in the select list is ThrPartyBillNo, so that column fills
                // DcRemarks.
                dgv1.Rows[i].Cells["DcRemarks"].Value = dtDetails.Rows[i][22].ToString();
                dgv1.Rows[i].Cells["DcPartyCode"].Value = dtDetails.Rows[i]["PartyCode"].ToString();
                dgv1.Rows[i].Cells["DcVehCode"].Value = dtDetails.Rows[i]["VehCode"].ToString();
                dgv1.Rows[i].Cells["DcConsignorCode"].Value = dtDetails.Rows[i]["ConsignorCode"].ToString();
                dgv1.Rows[i].Cells["DcConsigneeCode"].Value = dtDetails.Rows[i]["ConsigneeCodee"].ToString();
                dgv1.Rows[i].Cells["DcFronStnCode"].Value = dtDetails.Rows[i]["FromStnCode"].ToString();
                dgv1.Rows[i].Cells["DcToStnCode"].Value = dtDetails.Rows[i]["ToStnCode"].ToString();
                dgv1.Rows[i].Cells["DcToStnCode2"].Value = dtDetails.Rows[i]["ToStnCode2"].ToString();
                dgv1.Rows[i].Cells["DcCategoryCode"].Value = dtDetails.Rows[i]["CatCode"].ToString();
                dgv1.Rows[i].Cells["DcUnitCode"].Value = dtDetails.Rows[i]["UntCode"].ToString();
                dgv1.Rows[i].Cells["DcBookingNo"].Value = dtDetails.Rows[i]["ThrDocBookingNo"].ToString();
            }
        }

        private void cbPayMode_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

    }
}
