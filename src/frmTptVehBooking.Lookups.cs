/*
 * Type-ahead lookups and amount totals for the vehicle booking form. Each lookup text box (from
 * station, to station, second to station, vehicle, party) runs a prefix query on every text change
 * and shows the matches in a grid with one blank row added at the end. Down arrow moves into the
 * grid. RowEnter keeps the shared name/code fields in step with the highlighted row, and Enter in
 * the grid reads the row above CurrentRow, fills the box, hides the grid and moves focus on.
 * Numeric boxes share a key filter and a Leave handler that calls MakeBalance to recompute the
 * income, balance, expense and difference boxes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptVehBooking : Form,ICommon
    {
        private void txtFromStation_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Prefix match: typing "Del" gives LIKE 'Del%'. Each single quote is doubled, so
                // "O'Ne" becomes 'O''Ne%' and the literal stays closed. The column order Station,
                // State, DstCode matters, because the grid handlers read cell 0 as the name and
                // cell 2 as the code.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict join mState on mDistrict.SttCode=mState.SttCode  Where District like '" + txtFromStation.Text.Replace("'", "''") + "%' Order by District ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {

                    // A blank row goes after the last match. When Enter is pressed in the grid it
                    // moves CurrentRow down before KeyPress reads Index - 1, so this spare row
                    // lets the last real match be picked too. If the user selects the blank row
                    // itself, its DBNull cells turn into empty strings.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    // The grid is shown only when there are matches. A query with no rows hides it
                    // and leaves the old DataSource bound.
                    dgvFromStation.Visible = true;
                    dgvFromStation.DataSource = dt;
                }

                else
                    dgvFromStation.Visible = false;

                // This runs even when nothing matched, so it formats the columns still bound from
                // an earlier search. If no search has bound any columns yet, the indexer throws
                // and the empty catch ends the handler.
                dgvFromStation.Columns[0].Width = 201;
                dgvFromStation.Columns[1].Width = 150;
                dgvFromStation.Columns[2].Visible = false;

            }
            catch (Exception ex)
            {
            }
        }

        private void txtFromStation_Enter(object sender, EventArgs e)
        {

            // Setting the text to " " and then back to "" fires TextChanged twice. The second call
            // searches with LIKE '%', so entering an empty box lists every district. Assigning ""
            // to a box that is already empty would fire no event.
            if (txtFromStation.Text.Trim() == "")
            {
                txtFromStation.Text = " ";
                txtFromStation.Text = "";
            }

        }

        private void txtFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Down hands focus to the grid so the arrow keys browse the matches. F2 opens the
            // district master as a child of the same MDI parent, and the lookup is not refreshed
            // when it closes.
            if (e.KeyData == Keys.Down)
            {
                dgvFromStation.Focus();

            }
            else if (e.KeyData == Keys.F2)
            {
                frmDistt frmDistt = new frmDistt();
                frmDistt.MdiParent = this.MdiParent;
                frmDistt.Show();
            }
        }

        private void txtFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {

                // The typed text is replaced by FromStnName, the name last set by RowEnter or a
                // grid Enter. If no row has been highlighted, or the blank row was last, the name
                // is empty and the warning keeps focus here.
                txtFromStation.Text = FromStnName;
                if (txtFromStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtFromStation.Focus();
                }
                else
                    dgvFromStation.Visible = false;

            }
        }

        private void dgvFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the grid returns to the box without changing the stored name or code.
            if (e.KeyData == Keys.Escape)
                txtFromStation.Focus();

        }

        private void dgvFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter has already moved CurrentRow down one row. Example: three matches plus
                    // the blank row make indexes 0 to 3; Enter on row 1 makes CurrentRow 2, so
                    // SelectedRow is 1. An index of -1 throws and the catch discards it.
                    int SelectedRow = dgvFromStation.CurrentRow.Index - 1;

                    FromStnName = dgvFromStation.Rows[SelectedRow].Cells[0].Value.ToString();
                    FromStnCode = dgvFromStation.Rows[SelectedRow].Cells[2].Value.ToString();

                    // The box text is set after the fields, so the TextChanged this causes runs
                    // one more search for the chosen name. The grid is hidden again two lines
                    // below.
                    txtFromStation.Text = FromStnName;


                    lblToStation.Focus();
                    dgvFromStation.Visible = false;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvFromStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter can report -1 while the grid rebinds, and that index cannot be used with
            // Rows, so it is skipped. Every highlighted row overwrites FromStnName and
            // FromStnCode, which are the values Enter in the text box later uses.
            if (e.RowIndex >= 0)
            {

                FromStnName = dgvFromStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                FromStnCode = dgvFromStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        private void txtToStation_Enter(object sender, EventArgs e)
        {

            // Same double assignment as the from-station box: entering it empty shows every
            // district.
            if (txtToStation.Text.Trim() == "")
            {
                txtToStation.Text = " ";
                txtToStation.Text = "";
            }

        }

        private void txtToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvToStation.Focus();

            }
            else if (e.KeyData == Keys.F2)
            {
                frmDistt frmDistt = new frmDistt();
                frmDistt.MdiParent = this.MdiParent;
                frmDistt.Show();
            }
        }

        private void txtToStation_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {

                // ToStnName comes from dgvToStation's RowEnter or KeyPress. An empty value warns
                // and keeps focus.
                txtToStation.Text = ToStnName;
                if (txtToStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation.Focus();
                }
                else
                    dgvToStation.Visible = false;

            }
        }

        private void txtToStation_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Same district query as the from-station lookup, with the same column order for
                // cells 0 and 2.
                SQL = " Select District as Station,State,mDistrict.DstCode from mDistrict join mState on mDistrict.SttCode=mState.SttCode  Where District like '" + txtToStation.Text.Replace("'", "''") + "%' Order by District ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {

                    // A trailing blank row keeps the Index - 1 read in dgvToStation_KeyPress
                    // working for the last match.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    dgvToStation.Visible = true;
                    dgvToStation.DataSource = dt;
                }

                else
                    dgvToStation.Visible = false;

                // This also runs when nothing matched, against whatever columns are already bound.
                dgvToStation.Columns[0].Width = 201;
                dgvToStation.Columns[1].Width = 150;
                dgvToStation.Columns[2].Visible = false;

            }
            catch (Exception ex)
            {
            }
        }


        private void dgvToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtToStation.Focus();

        }

        private void dgvToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // CurrentRow has already moved past the chosen row, so the row above is read.
                    int SelectedRow = dgvToStation.CurrentRow.Index - 1;

                    ToStnName = dgvToStation.Rows[SelectedRow].Cells[0].Value.ToString();
                    ToStnCode = dgvToStation.Rows[SelectedRow].Cells[2].Value.ToString();


                    txtToStation.Text = ToStnName;
                    dgvToStation.Visible = false;
                    // After a to-station is chosen, focus moves on to the vehicle field.
                    lblVehicaleNo.Focus();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvToStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {

                // Keeps ToStnName and ToStnCode in step with the highlighted row, blank row
                // included.
                ToStnName = dgvToStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode = dgvToStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }
        private void txtVehicleNo_Enter(object sender, EventArgs e)
        {
            // Entering an empty box triggers a search for every self-vehicle party.
            if (txtVehicleNo.Text.Trim() == "")
            {
                txtVehicleNo.Text = " ";
                txtVehicleNo.Text = "";
            }

        }

        private void txtVehicleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvVehicle.Focus();

            }
            else if (e.KeyData == Keys.F2)
            {
                // F2 here opens the ledger master, not the district master.
                frmLedger frmLedger = new frmLedger();
                frmLedger.MdiParent = this.MdiParent;
                frmLedger.Show();
            }
        }

        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {

                // Vname is set by dgvVehicle's RowEnter and KeyPress. An empty value means no
                // vehicle row was highlighted.
                txtVehicleNo.Text = Vname;
                if (txtVehicleNo.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Vehicle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtVehicleNo.Focus();
                }
                else
                {
                    pnlVehicle.Visible = false;
                    
                    // When GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd is true, focus stays
                    // on the vehicle box; otherwise it goes on to the party field.
                    if (GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd)
                        txtVehicleNo.Focus();
                    else
                        lblPartyComp.Focus();
                }
                
            }
        }

        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // JointMastersReqrd is compared with the string "False". When it equals "False",
                // ledgers from all companies are summed; any other value adds a filter on
                // tPartyLedger.CompId = GeneralClass.CompID. Only parties whose V_ParMas TptType
                // is 'Self Vehicle' are listed. Balance is (sales total + debit) - (purchase total
                // + credit). Example: 1000 + 200 - (700 + 100) = 400 shows as "400 Dr" in the
                // last, unnamed column; -250 shows as "250 Cr".
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                        " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                        " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                        " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                        " from tPartyLedger " +
                        " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                        " Where Party IN(select Party from V_ParMas " +
                        " Where TptType='Self Vehicle') and Party Like '" + txtVehicleNo.Text.Replace("'", "''") + "%' Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile ";
                else
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                        " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                        " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                        " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                        " from tPartyLedger " +
                        " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                        " Where Party IN(select Party from V_ParMas " +
                        " Where TptType='Self Vehicle') and Party Like '" + txtVehicleNo.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile ";

                // The columns come back in this order: 0 Party, 1 Place, 2 ConPerson, 3 Balance, 4
                // PlLdgCode, 5 Address, 6 Mobile, 7 the formatted Dr/Cr text. The vehicle handlers
                // depend on these indexes.
                DataTable dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {

                    // A blank row after the last match lets the Index - 1 read in
                    // dgvVehicle_KeyPress pick the last real vehicle.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    // Here the whole panel pnlVehicle is shown or hidden, not just the grid.
                    pnlVehicle.Visible = true;
                    dgvVehicle.DataSource = dt;
                }

                else
                    pnlVehicle.Visible = false;


                // The numeric balance, ledger code, address and mobile are hidden. Only the Dr/Cr
                // text is shown, under the header "Balance".
                dgvVehicle.Columns[0].Width = 451;
                dgvVehicle.Columns[1].Width = 115;
                dgvVehicle.Columns[3].Visible = false;
                dgvVehicle.Columns[4].Visible = false;
                dgvVehicle.Columns[5].Visible = false;
                dgvVehicle.Columns[6].Visible = false;
                dgvVehicle.Columns[7].HeaderText = "Balance";
                dgvVehicle.Columns[7].Width = 131;
                dgvVehicle.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter has already advanced CurrentRow, so the row above is the one chosen.
                    // The name, code, address and mobile are all read from that row.
                    int SelectedRow = dgvVehicle.CurrentRow.Index - 1;

                    // Cell 4 is PlLdgCode, which becomes Vcode. Cells 5 and 6 go straight into the
                    // address and mobile labels.
                    Vname = dgvVehicle.Rows[SelectedRow].Cells[0].Value.ToString();
                    Vcode = dgvVehicle.Rows[SelectedRow].Cells[4].Value.ToString();
                    lblAddressVeh.Text = dgvVehicle.Rows[SelectedRow].Cells[5].Value.ToString();
                    lblMobileVeh.Text = dgvVehicle.Rows[SelectedRow].Cells[6].Value.ToString();

                    txtVehicleNo.Text = Vname;
                    pnlVehicle.Visible = false;

                    // This uses the same focus rule as Enter in the vehicle text box.
                    if (GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd)
                        txtVehicleNo.Focus();
                    else
                        lblPartyComp.Focus();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvVehicle_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Just moving through the rows updates the vehicle's name, code, address and
                // mobile labels, so they show the highlighted vehicle even before Enter is
                // pressed.
                Vname = dgvVehicle.Rows[e.RowIndex].Cells[0].Value.ToString();
                Vcode = dgvVehicle.Rows[e.RowIndex].Cells[4].Value.ToString();
                lblAddressVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblMobileVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }

        private void dgvVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns to the vehicle box and keeps whatever RowEnter last stored.
            if (e.KeyData == Keys.Escape)
                txtVehicleNo.Focus();

        }

        private void txtParty_Enter(object sender, EventArgs e)
        {

            // Entering an empty box lists every party that matches the current scope.
            if (txtParty.Text.Trim() == "")
            {
                txtParty.Text = " ";
                txtParty.Text = "";
            }

        }

        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvPartyDetails.Focus();

            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger frmLedger = new frmLedger();
                frmLedger.MdiParent = this.MdiParent;
                frmLedger.Show();
            }
            else if (e.KeyData == Keys.F7)
            {
                // F7 sets AllLedgerSelect, so searches from the next text change on include Broker
                // parties as well as Party ones. txtParty_TextChanged only reads this flag and
                // never clears it.
                AllLedgerSelect = true;
            }
        }

        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {

                // PName is set by dgvPartyDetails' RowEnter or KeyPress. The typed text is
                // replaced by it, and an empty value warns.
                txtParty.Text = PName;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParty.Focus();
                }
                else
                    pnlLedger.Visible = false;
            }
        }

        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // There are four query forms: the all-ledger flag chooses between TptType 'Party'
                // alone and 'Party' or 'Broker', and JointMastersReqrd chooses between all
                // companies and only GeneralClass.CompID. The Balance and Dr/Cr columns are built
                // as in the vehicle lookup.
                if (!AllLedgerSelect)
                {

                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                            " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                            " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                            " from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                            " Where Party IN(select Party from V_ParMas " +
                            " Where TptType='Party') and party like '" + txtParty.Text.Replace("'", "''") + "%' Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile ";
                    else
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                            " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                            " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                            " from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                            " Where Party IN(select Party from V_ParMas " +
                            " Where TptType='Party') and party like '" + txtParty.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile ";
                }
                else
                {
                    // This is the wider scope set by F7. The column order is the same, so cell
                    // indexes 0 and 4 still give the name and ledger code.
                    if (GeneralClass.JointMastersReqrd == "False")
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                            " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                            " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                            " from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                            " Where Party IN(select Party from V_ParMas " +
                            " Where TptType IN ('Party','Broker')) and party like '" + txtParty.Text.Replace("'", "''") + "%' Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile ";

                    else
                        SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                            " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                            " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                            " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                            " from tPartyLedger " +
                            " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                            " Where Party IN(select Party from V_ParMas Where TptType IN ('Party','Broker')) and " +
                            " party like '" + txtParty.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile ";

                }

                DataTable dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {

                    // Trailing blank row for the Index - 1 read in dgvPartyDetails_KeyPress;
                    // pnlLedger is shown or hidden as a whole.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }

                else
                    pnlLedger.Visible = false;


                // Same layout as the vehicle grid except for a narrower Party column. The Dr/Cr
                // text is shown as "Balance".
                dgvPartyDetails.Columns[0].Width = 401;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shared key filter for the amount boxes. It accepts digits, control keys, and a point
        /// only if the box has none yet. Example: with "12.34" and the caret at 5, the point is at
        /// 2 &lt; 5 and the decimal part is 2 long, so a third decimal digit is blocked. With the
        /// caret at 1, digits can still go into the whole part.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && e.KeyChar != '.')
                e.Handled = true;

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
                e.Handled = true;
            string text = (sender as TextBox).Text;
            string[] parts = text.Split(new char[] { '.' });

            int curpos = (sender as TextBox).SelectionStart;

            // With no point in the text, IndexOf is -1, so this test passes. Split then returns a
            // single part, and the second condition does not block the key.
            if (!char.IsControl(e.KeyChar) && text.IndexOf('.') < curpos)
            {
                if (parts.Length > 1 && parts[1].Length == 2)
                {
                    e.Handled = true;
                }
            }
        }

        private void txt_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler for the amount boxes. The Name and Text assignments put the
            // same values back.
            TextBox txtBox = sender as TextBox;
            txtBox.Name = (sender as TextBox).Name;
            txtBox.Text = (sender as TextBox).Text;

            // An empty box or a lone point becomes "0" so that Convert.ToDecimal in MakeBalance
            // can parse it. Any other unparsable text makes MakeBalance throw.
            if (txtBox.Text.Trim() == "" || txtBox.Text.Trim() == ".") txtBox.Text = "0";

            MakeBalance();

        }

        /// <summary>
        /// Recomputes all derived amounts from the text boxes. Income = freight + labour +
        /// detention. Balance = income - (advance + cash-only advance). Expense is the sum of nine
        /// boxes. Difference = income - expense. Example: 5000 + 300 + 200 = 5500; less 2000 + 500
        /// gives a balance of 3000; with expenses of 4100 the difference is 1400.
        /// </summary>
        private void MakeBalance()
        {

            // Convert.ToDecimal throws on empty or non-numeric text. Every box read here must have
            // been filled or set to "0" by txt_Leave, otherwise the exception reaches the caller.
            decimal Income = (Convert.ToDecimal(txtFreightVeh.Text) + Convert.ToDecimal(txtLabour.Text) +
                             Convert.ToDecimal(txtDetention.Text)
                          );

            // Each result is rounded to two places by Math.Round, which by default rounds a
            // midpoint to the even digit. The same income is written to two boxes.
            txtTotalIncome.Text = Math.Round(Income, 2).ToString();
            txtTotalIncomeFin.Text = Math.Round(Income, 2).ToString();                          

            decimal Balance = Income - (Convert.ToDecimal(txtAdvance.Text) + Convert.ToDecimal(txtAdvInCashOnly.Text));

            txtBalance.Text = Math.Round(Balance, 2).ToString();

            decimal Expense = Convert.ToDecimal(txtFuel.Text) + Convert.ToDecimal(txtOtherExp.Text) +
                              Convert.ToDecimal(txtTollTax.Text) + Convert.ToDecimal(txtVehicleRunningExp.Text) +
                              Convert.ToDecimal(txtCommission.Text) + Convert.ToDecimal(txtClaim.Text) +
                              Convert.ToDecimal(txtRepairAndMainte.Text) + Convert.ToDecimal(txtLabourExp.Text) +
                              Convert.ToDecimal(txtGuide.Text);

            txtTotalExpense.Text = Math.Round(Expense, 2).ToString();

            txtDifference.Text = Math.Round(Income - Expense, 2).ToString();
        }

        /// <summary>
        /// Escape returns to the party box.
        /// </summary>
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtParty.Focus();

        }

        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter has already moved CurrentRow down, so the row above is read. Cell 4 is
                    // PlLdgCode, stored as CodeParty.
                    int SelectedRow = dgvPartyDetails.CurrentRow.Index - 1;

                    PName = dgvPartyDetails.Rows[SelectedRow].Cells[0].Value.ToString();
                    CodeParty = dgvPartyDetails.Rows[SelectedRow].Cells[4].Value.ToString();
                    txtParty.Text = PName;
                    pnlLedger.Visible = false;
                    // After a party is chosen, focus moves on to the freight field.
                    lblFreightVeh.Focus();

                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Keeps PName and CodeParty in step with the highlighted row, so Enter in the
                // party box uses the last highlighted party.
                PName = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                CodeParty = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();
            }
        }

        private void cbBookingNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving the booking-number combo loads that booking through fillBookedEntry. Any
                // exception is shown as a warning instead of stopping the form.
                fillBookedEntry(cbBookingNo.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the remarks box commits the booking: SAVE when StatusCheck is false,
            // MODIFY when it is true.
            if (e.KeyData == Keys.Return)
            {
                if (!StatusCheck)
                {
                    SAVE();

                }
                else
                    MODIFY();



            }
        }

        private void cbCashBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the dtCashBank row whose Party equals the combo text and compares its
            // GroupName, case-sensitively, with "BANK ACCOUNTS". First throws if no row matches,
            // and nothing here catches it. The cheque number and date controls appear only for
            // that group.
            if (dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["GroupName"].ToString()).First().ToString().CompareTo("BANK ACCOUNTS") == 0)
            {
                lblChequeNo.Visible = true;
                txtChequeNo.Visible = true;
                lblChequeDate.Visible = true;
                dtpCheque.Visible = true;
            }
            else
            {
                lblChequeNo.Visible = false;
                txtChequeNo.Visible = false;
                lblChequeDate.Visible = false;
                dtpCheque.Visible = false;
            }

        }

        private void txtToStation2_Enter(object sender, EventArgs e)
        {
            // Same double assignment, but entering it empty also hides the other four lookup grids
            // and panels, so only this list is showing.
            if (txtToStation2.Text.Trim() == "")
            {
                txtToStation2.Text = " ";
                txtToStation2.Text = "";
                dgvFromStation.Visible = false;
                dgvToStation.Visible = false;
                pnlLedger.Visible = false;
                pnlVehicle.Visible = false;
            }
        }

        private void txtToStation2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                dgvToStation2.Focus();

            }
            else if (e.KeyData == Keys.F2)
            {
                // F2 opens the district master, as in the other station boxes.
                frmDistt frmDistt = new frmDistt();
                frmDistt.MdiParent = this.MdiParent;
                frmDistt.Show();
            }
        }

        private void txtToStation2_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (e.KeyChar == (char)Keys.Enter)
            {

                // ToStnName2 comes from dgvToStation2's RowEnter or KeyPress. An empty value warns
                // and keeps focus.
                txtToStation2.Text = ToStnName2;
                if (txtToStation2.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation2.Focus();
                }
                else
                    dgvToStation2.Visible = false;

            }
        }

        private void txtToStation2_TextChanged(object sender, EventArgs e)
        {
            try
            {

                // Same district query, with the name in cell 0 and the code in cell 2.
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode  Where District like '" + txtToStation2.Text.Replace("'", "''") + "%' Order by District ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);

                if (dt.Rows.Count > 0)
                {

                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    dgvToStation2.Visible = true;
                    dgvToStation2.DataSource = dt;

                    // Unlike the other station lookups, the columns are formatted only when
                    // matches were found, so an empty result skips this.
                    dgvToStation2.Columns[0].Width = 201;
                    dgvToStation2.Columns[1].Width = 150;
                    dgvToStation2.Columns[2].Visible = false;
                }

                else
                    dgvToStation2.Visible = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvToStation2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtToStation2.Focus();

        }

        private void dgvToStation2_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // The row above CurrentRow is the chosen one, because Enter has already moved
                    // it.
                    int SelectedRow = dgvToStation2.CurrentRow.Index - 1;

                    ToStnName2 = dgvToStation2.Rows[SelectedRow].Cells[0].Value.ToString();
                    ToStnCode2 = dgvToStation2.Rows[SelectedRow].Cells[2].Value.ToString();


                    txtToStation2.Text = ToStnName2;
                    dgvToStation2.Visible = false;
                    // After the second to-station is chosen, focus goes to the party field.
                    lblPartyComp.Focus();
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void dgvToStation2_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {

                // Keeps ToStnName2 and ToStnCode2 in step with the highlighted row.
                ToStnName2 = dgvToStation2.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode2 = dgvToStation2.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        private void btnAddImportDetaails_Click(object sender, EventArgs e)
        {
            // Each click toggles the GR details group. When shown, it gets a fixed size of 292 by
            // 118 and focus goes to cbOwner.
            grpGRDetails.Visible = !grpGRDetails.Visible;
            if (grpGRDetails.Visible)
            {
                cbOwner.Focus();
                grpGRDetails.Width = 292;
                grpGRDetails.Height = 118;
            }
        }

        private void txtSealNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the seal number box closes the GR details group and moves focus to the
            // booking date.
            if(e.KeyData == Keys.Return)
            {
                lblBookingDate.Focus();
                grpGRDetails.Visible = false;
            }
        }

        private void btnOwnerDriver_Click(object sender, EventArgs e)
        {
            // Each click toggles the owner/driver group. When shown, it gets a fixed size of 491
            // by 98 and focus goes to cbOwner.
            grpVehicleDetails.Visible = !grpVehicleDetails.Visible;
            if (grpVehicleDetails.Visible)
            {
                cbOwner.Focus();
                grpVehicleDetails.Width = 491;
                grpVehicleDetails.Height = 98;
            }
        }

        private void cbDriver_KeyDown(object sender, KeyEventArgs e)
        {
            // Return in the driver combo closes the owner/driver group and moves on to the party
            // field.
            if(e.KeyData == Keys.Return)
            {
                grpVehicleDetails.Visible = false;
                lblPartyComp.Focus();
            }
        }
    }
}
