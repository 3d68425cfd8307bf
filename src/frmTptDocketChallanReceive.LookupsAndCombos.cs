/*
 * Runs the lookups, keyboard navigation and combo loading for a challan receive entry form. Typing
 * in the vehicle or destination box runs a prefix query and shows the matches in a grid. Moving
 * through the grid's rows records the row's name and code in form fields such as Vname/Vcode and
 * ToStnName/ToStnCode. Pressing Enter copies that recorded name back into the box and moves focus
 * on. Most KeyPress handlers pass focus along a fixed Enter order and filter numeric input.
 * fillCombos, fillConsignor and fillConsignee load master tables into combo boxes and DataTable
 * fields, and fillSeries works out the next receive number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DRATAVIO
{
    public partial class frmTptDocketChallanReceive : Form, ICommon
    {
        /// <summary>
        /// Fills the party fields as a row is entered: Pname comes from column 0 and Pcode from
        /// column 4, the two labels come from columns 5 and 6, and the details box gets three
        /// lines. The first line is column 5, the second is columns 1 and 2 joined by " ,", and the
        /// third is "Mobile No. : " followed by column 6. A negative RowIndex is ignored.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();

                Pcode = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();

                // The box is cleared first because each later line appends to the current text;
                // without this, every row change would keep adding lines.
                rtbPartyDetails.Text = "";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
            }
        }
        /// <summary>
        /// Setting a space and then clearing it changes Text twice, so txtVehicleNo_TextChanged
        /// runs with an empty prefix and the grid lists every vehicle when an empty box gets focus.
        /// </summary>
        private void txtVehicleNo_Enter(object sender, System.EventArgs e)
        {
            if (txtVehicleNo.Text.Trim() == "")
            {
                txtVehicleNo.Text = " ";
                txtVehicleNo.Text = "";
            }
        }

        /// <summary>
        /// Down moves focus into the result grid, so the arrow keys pick a row there. F2 opens a
        /// frmLedger window under the same MDI parent.
        /// </summary>
        private void txtVehicleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvVehicle.Focus();

            else if (e.KeyData == Keys.F2)
            {
                new frmLedger() { MdiParent = this.MdiParent }.Show();
            }

        }

        /// <summary>
        /// Enter commits Vname rather than the typed text. Vname is the row last entered in
        /// dgvVehicle, so partly typed text is replaced by the highlighted match. If Vname is
        /// blank, a warning is shown and focus stays in the box.
        /// </summary>
        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtVehicleNo.Text = Vname;

                if (txtVehicleNo.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Vehicle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtVehicleNo.Focus();
                }
                else
                {
                    pnlVehicle.Visible = false;
                    cbStaffVeh.Focus();
                }
            }
        }

        private void txtVehicleNo_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                    // Lists parties whose ledger type is 'Vehicle' or 'Self Vehicle' and whose
                    // name starts with the typed text; single quotes are doubled so they stay
                    // inside the literal. The balance is sum(PLsTotal)+sum(PLDebit) minus
                    // sum(PLpTotal)+sum(PLCredit). The last, unnamed column formats it: totals of
                    // 500, 100, 200 and 50 give 350, shown as "350 Dr". A balance of -80 shows as
                    // "80 Cr", and zero shows as "0 Cr".
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, "
                                 + " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "
                                 + " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger "
                                 + " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas "
                                 + " Where TptType IN ('Vehicle','Self Vehicle')) and Party Like '" + txtVehicleNo.Text.Replace("'", "''") + "%' Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        // A blank row is appended after the matches because the grid's Enter
                        // handler reads the row above the current one; this lets the last real
                        // match be chosen that way.
                        DataRow dr = dt.NewRow();
                        dt.Rows.InsertAt(dr, dt.Rows.Count);
                        pnlVehicle.Visible = true;
                        dgvVehicle.DataSource = dt;
                    }
                    else
                        pnlVehicle.Visible = false;

                    // The layout runs whether or not rows were found. Only Party, Place and the
                    // formatted balance stay visible. The numeric balance, PlLdgCode, Address and
                    // Mobile are hidden, but dgvVehicle_RowEnter still reads columns 4 to 6.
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
            catch (Exception) { }
        }
        private void dgvVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Uses the row above the current one and clamps it to 0. Example: with the current
                // row at index 3, the name is taken from row 2.
                int i = dgvVehicle.CurrentRow.Index - 1;
                if (i < 0)
                    i = 0;
                Vname = dgvVehicle.Rows[i].Cells[0].Value.ToString();
                txtVehicleNo.Text = Vname;
                pnlVehicle.Visible = false;
                cbStaffVeh.Focus();
            }
        }
        /// <summary>
        /// Keeps Vname, Vcode and the address and mobile labels in step with the highlighted row.
        /// The text box Enter handler relies on these fields, not on the grid.
        /// </summary>
        private void dgvVehicle_RowEnter(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Vname = dgvVehicle.Rows[e.RowIndex].Cells[0].Value.ToString();

                Vcode = dgvVehicle.Rows[e.RowIndex].Cells[4].Value.ToString();
                lblAddressVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblMobileVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }
        
        /// <summary>
        /// Clears the box in two steps so the station lookup reruns and lists every district when
        /// the box is empty.
        /// </summary>
        private void txtToStation_Enter(object sender, System.EventArgs e)
        {
            if (txtToStation.Text.Trim() == "")
            {
                txtToStation.Text = " ";
                txtToStation.Text = "";
            }
        }

        /// <summary>
        /// Down moves focus into the station grid; F2 opens frmDistt under the same MDI parent.
        /// </summary>
        private void txtToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvToStation.Focus();

            else if (e.KeyData == Keys.F2)
            {
                new frmDistt() { MdiParent = this.MdiParent }.Show();
            }

        }
        /// <summary>
        /// Enter commits ToStnName, the last highlighted station, and warns if it is blank. On
        /// success, focus goes to cbAgent when it is visible and to txtPrivateMark otherwise.
        /// </summary>
        private void txtToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtToStation.Text = ToStnName;

                if (txtToStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation.Focus();
                }
                else
                {
                    dgvToStation.Visible = false;
                    if(cbAgent.Visible)
                        cbAgent.Focus();
                    else
                        txtPrivateMark.Focus();
                }
            }
        }
        private void txtToStation_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                    // Matches districts by name prefix and orders them by name. The columns are
                    // Station, State and DstCode; dgvToStation_RowEnter reads DstCode from column
                    // 2.
                    SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode "
                          + " Where District Like '" + txtToStation.Text.Replace("'", "''") + "%' Order by District ";
                    DataTable dt = GeneralClass.SelectionQuery(SQL);
                    if (dt.Rows.Count > 0)
                    {
                        // Appends a blank row so the row-above rule in dgvToStation_KeyPress can
                        // still reach the last station.
                        dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                        dgvToStation.Visible = true;
                        dgvToStation.DataSource = dt;
                    }
                    else
                        dgvToStation.Visible = false;

                    // Only Station and State are shown; the DstCode column is hidden but stays in
                    // the data.
                    dgvToStation.Columns[0].Width = 201;
                    dgvToStation.Columns[1].Width = 150;
                    dgvToStation.Columns[2].Visible = false;
            }
            catch (Exception) { }
        }

        private void dgvToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // As in the vehicle grid, the row above the current one is committed. Both the
                    // name and the code are set here before focus moves on.
                    int i = dgvToStation.CurrentRow.Index - 1;
                    ToStnName = dgvToStation.Rows[i].Cells[0].Value.ToString();
                    ToStnCode = dgvToStation.Rows[i].Cells[2].Value.ToString();
                    txtToStation.Text = ToStnName;
                    dgvToStation.Visible = false;

                    if(cbAgent.Visible)
                        cbAgent.Focus();
                    else
                        txtPrivateMark.Focus();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Tracks the highlighted station's name and code so that Enter in the text box can commit
        /// them.
        /// </summary>
        private void dgvToStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                ToStnName = dgvToStation.Rows[e.RowIndex].Cells[0].Value.ToString();
                ToStnCode = dgvToStation.Rows[e.RowIndex].Cells[2].Value.ToString();
            }
        }

        /// <summary>
        /// The heading fields form an Enter chain: receive date, challan number, challan date, then
        /// the vehicle box.
        /// </summary>
        private void dtpReceive_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtChallanNo.Focus();
        }

        private void txtChallanNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                dtpChallan.Focus();
        }

        /// <summary>
        /// Besides moving focus to the vehicle box, this copies the challan date into the GR date
        /// unless StatusCheck is set.
        /// </summary>
        private void dtpChallan_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                txtVehicleNo.Focus();
                if (!(StatusCheck))
                    dtpGRDate.Value = dtpChallan.Value;
            }
        }

        /// <summary>
        /// Only digits and control characters get through. Enter is a control character, so it both
        /// passes the filter and moves focus to the weight box.
        /// </summary>
        private void txtTotalCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtTotalWeight.Focus();

            if (!Char.IsControl(e.KeyChar)
             && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Allows digits, one decimal point and at most two decimals. Typing a digit into "12.34"
        /// is refused, because ".34" is already 3 characters long. Typing into "12.3" is allowed.
        /// When text is selected, the decimal limit is not applied, because the key replaces the
        /// selection.
        /// </summary>
        private void txtTotalWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtGRNo.Focus();


            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtTotalWeight.SelectionLength == 0)
            {
                if (txtTotalWeight.Text.IndexOf('.') > -1)
                {
                    if (txtTotalWeight.Text.Substring(txtTotalWeight.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter in the GR number box moves focus to txtTransitGRNo.
        /// </summary>
        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtTransitGRNo.Focus();
        }

        /// <summary>
        /// Enter on the GR date moves focus to the consignor combo.
        /// </summary>
        private void dtpGRDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbConsignor.Focus();
        }

        /// <summary>
        /// The consignment line follows its own Enter order: consignee, then category, then number
        /// of cases, then actual weight.
        /// </summary>
        private void cbConsignee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbCategory.Focus();
        }

        private void cbCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtNoOfCase.Focus();
        }

        /// <summary>
        /// Whole numbers only; Enter moves focus to the actual weight box.
        /// </summary>
        private void txtNoOfCase_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtActualWeight.Focus();

            if (!Char.IsControl(e.KeyChar)
             && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uses the same two-decimal filter as the total weight. Enter moves focus to the unit
        /// combo.
        /// </summary>
        private void txtChargedWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbUnit.Focus();

            if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtChargedWeight.SelectionLength == 0)
            {
                if (txtChargedWeight.Text.IndexOf('.') > -1)
                {
                    if (txtChargedWeight.Text.Substring(txtChargedWeight.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// The Enter chain continues from unit to delivery mode, then pay mode, then the
        /// from-station box.
        /// </summary>
        private void cbUnit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbDeliveryMode.Focus();
        }

        private void cbDeliveryMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                cbPayMode.Focus();
        }

        private void cbPayMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                txtFromStation.Focus();
        }

        /// <summary>
        /// Checks a line before it is added and reports failures as exceptions whose messages are
        /// meant for the caller to show. GR numbers are compared trimmed and in upper case against
        /// column 1 of dgv1, so "gr12 " matches "GR12". The loop stops one row short of RowCount,
        /// so the grid's last row is never compared.
        /// </summary>
        private void ValidaInRowAdd()
        {
            bool b = false;


            // EditingRow means an existing line is being edited; its own row RowNo is skipped so
            // resaving it unchanged is not reported as a duplicate.
            if (!(EditingRow))
            {
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    if (txtGRNo.Text.Trim().ToUpper().CompareTo(dgv1.Rows[i].Cells[1].Value.ToString().Trim().ToUpper()) == 0)
                    {
                        b = true;
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dgv1.RowCount - 1; i++)
                {
                    if (i != RowNo)
                    {
                        if (txtGRNo.Text.Trim().ToUpper().CompareTo(dgv1.Rows[i].Cells[1].Value.ToString().Trim().ToUpper()) == 0)
                        {
                            b = true;
                            break;
                        }
                    }
                }
            }
            // Checks run in a fixed order (duplicate GR number, then consignee, then consignor),
            // and only the first failure is reported.
            if (b)
                throw (new Exception("This GR No. Already Added"));

            if (cbConsignee.Text.Trim() == "")
            {
                throw (new Exception("Consignee Not Selected"));
            }

            if (cbConsignor.Text.Trim() == "")
            {
                throw (new Exception("Consignor Not Selected"));
            }

        }

        /// <summary>
        /// Uses the same digit, single-point and two-decimal filter as the weight boxes, but Enter
        /// does not move focus here.
        /// </summary>
        private void txtFreight_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (!Char.IsControl(e.KeyChar)
               && !Char.IsDigit(e.KeyChar)
               && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }

            // only allow one decimal point
            if (e.KeyChar == '.'
                && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }
            if (!char.IsControl(e.KeyChar) && txtFreight.SelectionLength == 0)
            {
                if (txtFreight.Text.IndexOf('.') > -1)
                {
                    if (txtFreight.Text.Substring(txtFreight.Text.IndexOf('.')).Length >= 3)
                        e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Loads units, categories, brokers, stations and staff names into their combos and keeps
        /// each query result in a DataTable field. When a master list is empty, a warning is shown
        /// and that combo is left as it was.
        /// </summary>
        private void fillCombos()
        {
            // The value is compared as the exact string "False". Any other value, including
            // "false", adds the CompId filter for the current company.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Unit, UntCode from mUnit Order by Unit ";
            else
                SQL = " Select Unit, UntCode from mUnit Where CompId='" + GeneralClass.CompID + "' Order by Unit ";

            dtUnits = new DataTable();
            dtUnits = GeneralClass.SelectionQuery(SQL);

            if (dtUnits.Rows.Count > 0)
            {
                // Each unit combo gets its own list. In WinForms, combos bound to the same list
                // object share one currency manager and would all change selection together.
                // Distinct drops repeated names, so list positions can differ from dtUnits rows.
                List<string> Unitlist = dtUnits.AsEnumerable().Select(d => d["Unit"].ToString()).Distinct().ToList();
                List<string> Unitlist1 = dtUnits.AsEnumerable().Select(d => d["Unit"].ToString()).Distinct().ToList();
                List<string> Unitlist2 = dtUnits.AsEnumerable().Select(d => d["Unit"].ToString()).Distinct().ToList();

                // Clearing DataSource before rebinding drops the previous binding when the method
                // runs again.
                cbUnit.DataSource = null;
                cbUnit.DataSource = Unitlist;
                cbUnitShortage.DataSource = null;
                cbUnitShortage.DataSource = Unitlist1;
                cbUnitDiamage.DataSource = null;
                cbUnitDiamage.DataSource = Unitlist2;

                // All three unit combos start on the first unit in alphabetical order.
                cbUnit.SelectedIndex = 0;
                cbUnitDiamage.SelectedIndex = 0;
                cbUnitShortage.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Please Make Unit from Master >> List >> Unit", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select CatCode, Category from mCategory Order by Category ";
            else
                SQL = " Select CatCode, Category from mCategory Where CompId='" + GeneralClass.CompID + "' Order by Category ";

            dtCategory = new DataTable();
            dtCategory = GeneralClass.SelectionQuery(SQL);

            if (dtCategory.Rows.Count > 0)
            {
                List<string> Categorylist = dtCategory.AsEnumerable().Select(d => d["Category"].ToString()).Distinct().ToList();

                cbCategory.DataSource = null;
                cbCategory.DataSource = Categorylist;

                cbCategory.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Please Make Category from Master >> List >> Category", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The agent combo takes ledgers of both the 'Broker' and the 'Consignee' type.
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select  Party, LdgCode from mLedger Where TptType IN ('Broker','Consignee') Order By Party ";
            else
                SQL = " Select  Party, LdgCode from mLedger Where CompId='" + GeneralClass.CompID + "' and TptType IN ('Broker','Consignee') Order By Party ";


            dtBrokers = new DataTable();
            dtBrokers = GeneralClass.SelectionQuery(SQL);

            if (dtBrokers.Rows.Count > 0)
            {
                List<string> Brokerlist = dtBrokers.AsEnumerable().Select(d => d["Party"].ToString()).Distinct().ToList();

                cbAgent.DataSource = null;
                cbAgent.DataSource = Brokerlist;

                cbAgent.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Please Make Broker from Master >> Ledger ", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            SQL = " Select District as Station, State, mDistrict.DstCode as DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode "
                  + " Order By District ";

            dtToStation = new DataTable();
            dtToStation = GeneralClass.SelectionQuery(SQL);

            // "All" is always added first, even when no stations exist. Item k therefore matches
            // dtToStation row k-1: item 1 is row 0.
            cbToSation.Items.Clear();
            cbToSation.Items.Add("All");
            int i = 0;

            if (dtToStation.Rows.Count > 0)
            {
                while (i < dtToStation.Rows.Count)
                {
                    cbToSation.Items.Add(dtToStation.Rows[i]["Station"].ToString());
                    i++;
                }
                // Index 0 selects "All".
                cbToSation.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Please Make Station from Master >> Stations ", "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Staff names come from the phone directory without a company filter. No entry is
            // added in front of them, so item k matches dtPhoneDirAsStaff row k.
            cbStaffVeh.Items.Clear();
            SQL = " Select PhdCode, PhdName  from mPhoneDirectory Order By PhdName ";

            dtPhoneDirAsStaff = new DataTable();
            dtPhoneDirAsStaff = GeneralClass.SelectionQuery(SQL);

            i = 0;
            if (dtPhoneDirAsStaff.Rows.Count > 0)
            {
                while (i < dtPhoneDirAsStaff.Rows.Count)
                {
                    cbStaffVeh.Items.Add(dtPhoneDirAsStaff.Rows[i]["PhdName"].ToString());
                    i++;
                }
                cbStaffVeh.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Please Add Phone Directory from Master >> List >> Phone Directory", 
                    "DRATAVIO-Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the consignor names without Distinct, so combo index i matches dtConsignor row i.
        /// Setting Text to null leaves nothing selected. An empty result gives an empty list
        /// without a warning.
        /// </summary>
        private void fillConsignor()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select ConName, ConAdd1, ConPhone, ConTinNo, ConCode from mConsignee Where ConType='Consignor' Order By ConName ";
            else
                SQL = " Select ConName, ConAdd1, ConPhone, ConTinNo, ConCode from mConsignee Where ConType='Consignor' and CompId='" + GeneralClass.CompID + "' Order By ConName ";

            dtConsignor = new DataTable();
            dtConsignor = GeneralClass.SelectionQuery(SQL);

            List<string> Consignorlist = dtConsignor.AsEnumerable().Select(d => d["ConName"].ToString()).ToList();

            cbConsignor.DataSource = null;
            cbConsignor.DataSource = Consignorlist;
            cbConsignor.Text = null;

        }

        /// <summary>
        /// Consignees come from ledgers of type 'Consignee', with Party aliased to ConName. The
        /// list order matches dtConsignee, and no item starts out selected.
        /// </summary>
        private void fillConsignee()
        {
            if (GeneralClass.JointMastersReqrd == "False")
                SQL = " Select Party as ConName, LdgCode from mLedger Where TptType='Consignee' Order By Party ";
            else
                SQL = " Select Party as ConName, LdgCode from mLedger Where TptType='Consignee' and CompId='" + GeneralClass.CompID + "' Order By Party ";

            dtConsignee = new DataTable();
            dtConsignee = GeneralClass.SelectionQuery(SQL);

            List<string> Consigneelist = dtConsignee.AsEnumerable().Select(d => d["ConName"].ToString()).ToList();

            cbConsignee.DataSource = null;
            cbConsignee.DataSource = Consigneelist;
            cbConsignee.Text = null;

        }
        /// <summary>
        /// The form caption chooses between two pairs of series type and table. The next number is
        /// the highest stored serial for the company and year, plus one. If no serial is stored
        /// yet, max returns NULL, and the starting number from mSeries is used instead.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                string Selectqry = "", MaxNoQry = "", StartingQry = "", MaxNoPreview = "";
                DataTable dtV, dt;
                if (this.Text.Trim().Equals("Transport Challan Receive (Docket)"))
                {
                    Selectqry = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Challan Receive' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    MaxNoQry = " Select max(tSchrSno)+1 as maxid from tptDocChallanReceive Where CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    StartingQry = " Select starting from mSeries where Type='Tpt Challan Receive' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                }
                else
                {
                    Selectqry = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Challan (Third Party)' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    MaxNoQry = " Select max(tIthrSno)+1 as maxid from tptDocChRecIssToThr Where CompId='" + GeneralClass.CompID + "' and  FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    StartingQry = " Select starting from mSeries where Type='Tpt Challan (Third Party)' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                }
                dtV = GeneralClass.SelectionQuery(Selectqry);
                dt = GeneralClass.SelectionQuery(MaxNoQry);

                // If the max+1 query found no rows for the year, it yields NULL. That NULL is
                // replaced in the DataTable by the series' starting value, so the code below sees
                // a number.
                if (dt.Rows[0][0] is DBNull)
                {
                    MaxNoPreview = GeneralClass.FindCode(StartingQry, "mSeries");
                    dt.Rows[0][0] = Convert.ToInt32(MaxNoPreview);
                }

                if (dt.Rows[0][0] is DBNull)
                {
                    if (dt.Rows.Count > 0)
                    {
                        txtReceiveNo.Text = dt.Rows[0][4].ToString();
                        txtSno.Text = dt.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries builds the display number from the series Prefix, Suffix and
                    // Digit columns and the serial. Example: a stored maximum of 41 gives serial
                    // 42. txtSno keeps the bare number.
                    txtReceiveNo.Text = GeneralClass.makeSeries(dtV.Rows[0][0].ToString(), dtV.Rows[0][1].ToString(), dtV.Rows[0][2].ToString(), Convert.ToInt32(dt.Rows[0][0]));
                    txtSno.Text = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported with "Check Series", for example when the series row is
                // missing so that dtV has no row 0.
                MessageBox.Show("Check Series \n" + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
