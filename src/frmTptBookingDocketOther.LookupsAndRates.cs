/*
 * Runs the type-ahead lookups and the freight and tax arithmetic of a transport booking docket
 * form. The from-station, to-station, party and vehicle lookups follow one cycle. Typing reruns a
 * prefix LIKE query into a grid that ends with a blank row. Arrowing through the grid updates
 * shared name and code fields through RowEnter, and Enter on the grid or the box commits the name
 * into the text box. Committing a party, or changing the billing basis, calls fillRatesAndCalc,
 * which reads the party-and-destination rate, sets the delivery date and recomputes freight; tax
 * changes and amount edits then feed MakeTotalAndGrandTotal. StatusCheck is set once an existing
 * booking is loaded, and it switches off the new-entry behaviour of the type, booking date and GR
 * number handlers.
 */
#region Using Directives

    using System;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using System.Data.OleDb;
    using System.Data.SqlClient;


    using System.Net.Mail;
    using System.Net.NetworkInformation;

    using System.IO.Ports;

#endregion
namespace DRATAVIO
{
    public partial class frmTptBookingDocketOther : Form, ICommon
    {
        /// <summary>
        /// Runs on every keystroke. The typed text becomes a prefix pattern with single quotes
        /// doubled, so typing D'x searches LIKE 'D''x%', listing districts with their state ordered
        /// by name. A blank row is appended after the matches, which gives the last real station a
        /// row below it for the Enter handling in dgvFromStation_KeyPress. Column 2 holds DstCode;
        /// it stays hidden but is read on selection. No match hides the grid, and a query error is
        /// swallowed, leaving the grid as it was.
        /// </summary>
        private void txtFromStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode Where District like '" + txtFromStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable dtBetterCharge = GeneralClass.SelectionQuery(SQL);
                if (dtBetterCharge.Rows.Count > 0)
                {
                    DataRow drow = dtBetterCharge.NewRow();
                    dtBetterCharge.Rows.InsertAt(drow, dtBetterCharge.Rows.Count);
                    dgvFromStation.Visible = true;
                    dgvFromStation.DataSource = dtBetterCharge;
                    dgvFromStation.Columns[0].Width = 201;
                    dgvFromStation.Columns[1].Width = 150;
                    dgvFromStation.Columns[2].Visible = false;
                }
                else
                    dgvFromStation.Visible = false;
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Escape returns focus to the station box so typing can continue.
        /// </summary>
        private void dgvFromStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) txtFromStation.Focus();
        }
        private void dgvFromStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter in a DataGridView moves the current row down one before KeyPress is
                    // raised, so Index - 1 is the row the user had highlighted. For example, Enter
                    // on row 3 arrives with CurrentRow 4 and reads row 3. The name from column 0
                    // and the hidden code from column 2 are committed, and focus moves on toward
                    // the destination.
                    int i = dgvFromStation.CurrentRow.Index - 1;
                    FromStnName = dgvFromStation.Rows[i].Cells[0].Value.ToString();
                    FromStnCode = dgvFromStation.Rows[i].Cells[2].Value.ToString();
                    txtFromStation.Text = FromStnName;
                    lblToStation.Focus();
                    dgvFromStation.Visible = false;
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Keeps FromStnName and FromStnCode in step with the highlighted row as the user arrows
        /// through matches; a negative index from a header event is ignored. On the appended blank
        /// row both cells hold DBNull, whose ToString gives an empty string, so both values become
        /// empty.
        /// </summary>
        private void dgvFromStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            FromStnName = dgvFromStation.Rows[e.RowIndex].Cells[0].Value.ToString();
            FromStnCode = dgvFromStation.Rows[e.RowIndex].Cells[2].Value.ToString();
        }

        private void txtToStation_Enter(object sender, EventArgs e)
        {
            if (txtToStation.Text.Trim() == "")
            {
                // Toggling to a space and back raises TextChanged twice. The second run searches
                // with an empty prefix, LIKE '%', so the grid opens listing every district. The
                // other lookups are hidden so that only this drop-down shows.
                txtToStation.Text = " ";
                txtToStation.Text = "";
                dgvFromStation.Visible = false;
                pnlLedger.Visible = false;
                pnlBroker.Visible = false;
                pnlVehicle.Visible = false;
            }
        }
        /// <summary>
        /// Down arrow hands focus to the matches grid. F2 opens the district master as a non-modal
        /// child of the same MDI parent, so a missing station can be added without closing the
        /// docket.
        /// </summary>
        private void txtToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvToStation.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmDistt objfrmDistt = new frmDistt();
                objfrmDistt.MdiParent = this.MdiParent;
                objfrmDistt.Show();
            }
        }
        private void txtToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter does not accept the typed text. It overwrites the box with ToStnName, the
                // last name committed or highlighted in the grid. If that name is empty (nothing
                // picked, or the blank row highlighted), a warning is shown and focus stays here.
                txtToStation.Text = ToStnName;
                if (txtToStation.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Station", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtToStation.Focus();
                }
                else
                {
                    // The text assignment above re-ran the lookup and showed the grid again, so it
                    // is hidden here.
                    dgvToStation.Visible = false;
                }
            }
        }
        /// <summary>
        /// Same lookup as the origin station, feeding dgvToStation. The DstCode chosen here is the
        /// destination that fillRatesAndCalc uses to find the party rate.
        /// </summary>
        private void txtToStation_TextChanged(object sender, EventArgs e)
        {
            try
            {
                SQL = " Select District as Station, State, mDistrict.DstCode from mDistrict Join mState on mDistrict.SttCode=mState.SttCode Where District like '" + txtToStation.Text.Replace("'", "''") + "%' Order by District ";
                DataTable dtBetterCharge = GeneralClass.SelectionQuery(SQL);
                if (dtBetterCharge.Rows.Count > 0)
                {
                    dtBetterCharge.Rows.InsertAt(dtBetterCharge.NewRow(), dtBetterCharge.Rows.Count);
                    dgvToStation.Visible = true;
                    dgvToStation.DataSource = dtBetterCharge;
                    dgvToStation.Columns[0].Width = 201;
                    dgvToStation.Columns[1].Width = 150;
                    dgvToStation.Columns[2].Visible = false;
                }
                else
                    dgvToStation.Visible = false;
            }
            catch (Exception)
            { }
        }
        private void dgvToStation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) txtToStation.Focus();
        }
        private void dgvToStation_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Same one-row offset as the origin grid, because Enter has already moved the
                    // current row down. After committing, focus goes to the party section.
                    int i = dgvToStation.CurrentRow.Index - 1;
                    ToStnName = dgvToStation.Rows[i].Cells[0].Value.ToString();
                    ToStnCode = dgvToStation.Rows[i].Cells[2].Value.ToString();
                    txtToStation.Text = ToStnName;
                    dgvToStation.Visible = false;
                    lblPartyComp.Focus();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Tracks the highlighted destination; these are the values that txtToStation_KeyPress
        /// commits.
        /// </summary>
        private void dgvToStation_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            ToStnName = dgvToStation.Rows[e.RowIndex].Cells[0].Value.ToString();
            ToStnCode = dgvToStation.Rows[e.RowIndex].Cells[2].Value.ToString();
        }

        /// <summary>
        /// Enter on the form is turned into Tab, moving focus to the next control in tab order.
        /// </summary>
        private void frmTptBookingDocket_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                SendKeys.Send("{TAB}");
        }

        private void txtParty_Enter(object sender, EventArgs e)
        {
            if (txtParty.Text.Trim() == "")
            {
                // Toggling the text fires TextChanged twice, so entering an empty box opens the
                // list with every party.
                txtParty.Text = " ";
                txtParty.Text = "";
            }
        }
        /// <summary>
        /// Down moves into the party grid; F2 opens the ledger master so a new party can be added.
        /// </summary>
        private void txtParty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger objfrmLedger = new frmLedger();
                objfrmLedger.MdiParent = this.MdiParent;
                objfrmLedger.Show();
            }
        }
        private void txtParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Overwrites the typed text with PName, the name last committed or highlighted.
                // Only a non-empty name hides the list and loads the rate, since fillRatesAndCalc
                // relies on CodeParty, which is set together with PName.
                txtParty.Text = PName;
                if (txtParty.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Party", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtParty.Focus();
                }
                else
                {
                    pnlLedger.Visible = false;
                    fillRatesAndCalc();
                }
            }
        }
        private void txtParty_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Lists ledgers of type Party or Consignee whose name starts with the typed text,
                // one row per ledger with its balance. Balance = (PLsTotal + PLDebit) - (PLpTotal
                // + PLCredit). For example, sales 1000, debit 200, purchases 500 and credit 100
                // give 600, shown as "600 Dr". A result of -250 is negated and shown as "250 Cr",
                // and exactly 0 falls into the ELSE branch as "0 Cr". When JointMastersReqrd is
                // exactly "False" the ledger rows are not filtered by company; any other value
                // restricts them to the current CompId.
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                                  " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                                  " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                                  " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                                  " Where Party IN(select Party from V_ParMas " +
                                  " Where TptType IN ('Party','Consignee')) and party like '" + txtParty.Text.Replace("'", "''") + "%' " +
                                  " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                else
                    SQL = " Select Party,Place,ConPerson,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                                  " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                                  " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                                  " cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                                  " Where Party IN(select Party from V_ParMas " +
                                  " Where TptType IN ('Party','Consignee')) and party like '" + txtParty.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                                  " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                // Columns by position: 0 Party, 1 Place, 2 ConPerson, 3 numeric Balance, 4
                // PlLdgCode, 5 Address, 6 Mobile, 7 the Dr/Cr text. Columns 3 to 6 are hidden, but
                // the selection handlers read 4, 5 and 6 by index, so the SELECT order must stay
                // as it is.
                DataTable dtBetterCharge = GeneralClass.SelectionQuery(SQL);
                if (dtBetterCharge.Rows.Count > 0)
                {
                    dtBetterCharge.Rows.InsertAt(dtBetterCharge.NewRow(), dtBetterCharge.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dtBetterCharge;
                    dgvPartyDetails.Columns[0].Width = 401;
                    dgvPartyDetails.Columns[1].Width = 115;
                    dgvPartyDetails.Columns[3].Visible = false;
                    dgvPartyDetails.Columns[4].Visible = false;
                    dgvPartyDetails.Columns[5].Visible = false;
                    dgvPartyDetails.Columns[6].Visible = false;
                    // The Dr/Cr expression has no alias in the query, so its header is set here.
                    dgvPartyDetails.Columns[7].HeaderText = "Balance";
                    dgvPartyDetails.Columns[7].Width = 131;
                    dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                else
                    pnlLedger.Visible = false;
            }
            catch (Exception)
            { }
        }
        private void dgvPartyDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) txtParty.Focus();
        }
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Same one-row offset as the station grids. Column 4 is the ledger code that
                    // fillRatesAndCalc uses to find the party's rate, so the rate is reloaded as
                    // soon as the party is committed.
                    int i = dgvPartyDetails.CurrentRow.Index - 1;
                    PName = dgvPartyDetails.Rows[i].Cells[0].Value.ToString();
                    CodeParty = dgvPartyDetails.Rows[i].Cells[4].Value.ToString();
                    txtParty.Text = PName;
                    pnlLedger.Visible = false;
                    fillRatesAndCalc();
                    lblConsignor.Focus();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Besides tracking the highlighted party, this shows the party's address and mobile in
        /// labels. It also builds a summary in the rich text box: the address on the first line,
        /// then place and contact person, then mobile. The cells are concatenated as objects, so
        /// DBNull cells add empty text.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            PName = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
            CodeParty = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();
            lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
            lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            rtbPartyDetails.Text = "";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
            rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + ", ";
            rtbPartyDetails.Text = rtbPartyDetails.Text + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
        }

        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Shared numeric filter for amount boxes. Control keys such as Backspace always pass;
            // any other key passes only if it is a digit or a first decimal point.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                e.Handled = true;

            // only allow one decimal point
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
                e.Handled = true;

            // The two-decimal rule looks at the text before this key lands and blocks only keys
            // typed to the right of an existing point. In "12.34", a digit typed after the point
            // is rejected, while a digit typed in front of it, giving "912.34", is allowed.
            string txt = (sender as TextBox).Text;
            string[] txtSplit = txt.Split('.');
            int selStart = (sender as TextBox).SelectionStart;

            // only allow 2 digit after decimal
            if (!Char.IsControl(e.KeyChar) && txt.IndexOf('.') < selStart && txtSplit.Length > 1 && txtSplit[1].Length == 2)
            {
                e.Handled = true;
            }
        }
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txt = sender as TextBox;
            txt.Name = (sender as TextBox).Name;
            txt.Text = (sender as TextBox).Text;
            // A blank amount box becomes "0" on leaving, so the totals recomputed next see a
            // number rather than empty text.
            if (txt.Text.Trim() == "") txt.Text = "0";
            MakeTotalAndGrandTotal();
        }

        private void fillRatesAndCalc()
        {
            try
            {
                // Looks up the party's rate to the chosen destination for the current billing
                // basis. The OLE DB provider binds ? markers by position, not by the names given,
                // so the three parameters must be added in the same order as the markers. Null
                // codes are sent as empty strings.
                SQL = " Select TpwrRate,TransitDay from tptPartyWiseRate Where LdgCode=? and DstCode=? and " +
                               " TpwrRateOn=? and CompId='" + GeneralClass.CompID + "' ";
                DataTable dtRate = new DataTable();
                using (OleDbCommand cmdRate = new OleDbCommand(SQL, GeneralClass.con))
                {
                    cmdRate.CommandType = CommandType.Text;
                    cmdRate.Parameters.AddWithValue("@LdgCode", CodeParty ?? "");
                    cmdRate.Parameters.AddWithValue("@DstCode", ToStnCode ?? "");
                    cmdRate.Parameters.AddWithValue("@TpwrRateOn", cbBillingOn.Text ?? "");
                    using (OleDbDataAdapter daRate = new OleDbDataAdapter(cmdRate))
                    {
                        daRate.Fill(dtRate);
                    }
                }
                // When no rate row exists, txtRate keeps whatever it held and the delivery date is
                // untouched. A found row sets the rate and puts the delivery date TransitDay days
                // after the current moment; a TransitDay of 3 gives three days ahead.
                if (dtRate.Rows.Count > 0)
                {
                    txtRate.Text = dtRate.Rows[0][0].ToString();
                    dtpDelevery.Value = DateTime.Now.AddDays(Convert.ToInt32(dtRate.Rows[0][1]));
                }

                // Freight depends on the billing basis. Index 0 multiplies charged weight by rate,
                // and index 1 multiplies the number of cases by rate, both rounded to 2 places;
                // for example, 250 × 3.50 = 875.00. Any other basis copies the rate as a fixed
                // freight. An empty or non-numeric weight, case count or rate throws into the
                // catch, which reports it as a rate master error.
                if (cbBillingOn.SelectedIndex == 0)
                    txtFreight.Text = (Math.Round(Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text), 2)).ToString();
                else if (cbBillingOn.SelectedIndex == 1)
                    txtFreight.Text = (Math.Round(Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text), 2)).ToString();
                else
                    txtFreight.Text = (txtRate.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("Error in Rate Master");
            }
        }
        private void cbBillingOn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The two per-unit bases keep the rate editable. Any other basis recomputes first and
            // then disables the rate box, because freight there is the rate itself.
            if (cbBillingOn.SelectedIndex == 0 || cbBillingOn.SelectedIndex == 1)
            {
                txtRate.Enabled = true;
                fillRatesAndCalc();
            }
            else
            {
                fillRatesAndCalc();
                txtRate.Enabled = false;
            }
        }
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            // Applies a hand-typed rate on Enter with the same per-unit formulas as
            // fillRatesAndCalc; for other bases the freight is left unchanged.
            if (e.KeyData == Keys.Return)
            {
                if (cbBillingOn.SelectedIndex == 0)
                    txtFreight.Text = (Math.Round(Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text), 2)).ToString();
                else if (cbBillingOn.SelectedIndex == 1)
                    txtFreight.Text = (Math.Round(Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text), 2)).ToString();
            }
        }

        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Single requires exactly one dtTax row whose TaxName equals the combo text. Tax is
            // TaxPer percent of txtTotal, rounded to 2 places; for example, 18 on a total of 1000
            // gives 180.00.
            DataRow dr = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Single();
            Decimal per = Convert.ToDecimal(dr["TaxPer"]);
            TaxCode = dr["TaxCode"].ToString();

            txtTax.Text = (Math.Round((per / 100) * Convert.ToDecimal(txtTotal.Text), 2)).ToString();
            MakeTotalAndGrandTotal();
        }
        private void cbTax_Leave(object sender, EventArgs e)
        {
            try
            {
            // Repeats the tax calculation when focus leaves, which covers text typed into the
            // combo. If the text names no tax, or txtTotal is not numeric, the error is swallowed
            // and the previous tax amount and TaxCode stay.
            DataRow dr = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Single();
            Decimal per = Convert.ToDecimal(dr["TaxPer"]);
            TaxCode = dr["TaxCode"].ToString();

            txtTax.Text = (Math.Round((per / 100) * Convert.ToDecimal(txtTotal.Text), 2)).ToString();
            MakeTotalAndGrandTotal();
            }
            catch (Exception)
            { }
        }
        private void cbBookingNo_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving a non-blank booking number loads that booking, locks the type, and sets
                // StatusCheck, which turns off the new-entry logic in the type, booking date and
                // GR number handlers. Errors from loading are shown as a warning.
                if (cbBookingNo.Text.Trim() != "")
                {
                    fillBookedEntry(cbBookingNo.Text);
                    cbType.Enabled = false;
                    StatusCheck = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only for new entries. Type index 0 assigns the next challan number and shows
            // the challan group; the vehicle rate box and its frame appear only when the setting
            // is exactly "True". Any other type hides them and clears the challan number.
            if (!StatusCheck)
            {
                if (cbType.SelectedIndex == 0)
                {
                    fillSeriesChallan();
                    GrpBoxChallan.Visible = true;
                    if (GeneralClass.TptRatesForVehicleInDocBookReqrd == "True")
                    {
                        lblVehicleRate.Visible = true;
                        txtVehicleRate.Visible = true;
                        rectangleShapeVeh.Visible = true;
                    }
                    else
                    {
                        lblVehicleRate.Visible = false;
                        txtVehicleRate.Visible = false;
                        rectangleShapeVeh.Visible = false;
                    }
                }
                else
                {
                    GrpBoxChallan.Visible = false;
                    txtChallanNo.Text = "";
                    lblVehicleRate.Visible = false;
                    txtVehicleRate.Visible = false;
                    rectangleShapeVeh.Visible = false;
                }
            }
        }
        private void fillSeriesChallan()
        {
            try
            {
                // Produces the next challan number for the current company and financial year. The
                // serial is max(tSchSno) + 1 over existing challans; when none exist, MAX yields
                // NULL and the series' starting number is used instead. Prefix, suffix and digit
                // count from mSeries go with the serial to makeSeries to form the displayed
                // number, and the bare serial goes to txtSno. A missing series row makes Rows[0]
                // fail, which lands in the catch telling the user to create the series.
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Challan (Docket)' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSeries = GeneralClass.SelectionQuery(SQL);
                SQL = " Select max(tSchSno)+1 as maxid from tptDocChallan Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSno = GeneralClass.SelectionQuery(SQL);
                if (dtSno.Rows[0][0] is DBNull)
                {
                    string sttCounter;
                    sttCounter = GeneralClass.FindCode("Select starting from mSeries where Type='Tpt Challan (Docket)' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtSno.Rows[0][0] = Convert.ToInt32(sttCounter);
                }
                if (dtSno.Rows[0][0] is DBNull)
                {
                    if (dtSno.Rows.Count > 0)
                    {
                        txtChallanNo.Text = dtSno.Rows[0][4].ToString();
                        txtSno.Text = dtSno.Rows[0][0].ToString();
                    }
                }
                else
                {
                    txtChallanNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), Convert.ToInt32(dtSno.Rows[0][0]));
                    txtSno.Text = dtSno.Rows[0][0].ToString();
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Challan Series Not Created \n\n Make from Admin >> Series >> (Tpt Challan (Docket)) ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtVehicleNo_Enter(object sender, EventArgs e)
        {
            if (txtVehicleNo.Text.Trim() == "")
            {
                // For an empty box, toggling the text fires TextChanged so the vehicle list opens
                // with every vehicle.
                txtVehicleNo.Text = " ";
                txtVehicleNo.Text = "";
            }
        }
        private void txtVehicleNo_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 opens the ledger master, since vehicles are ledger rows of type Vehicle.
            if (e.KeyData == Keys.Down) dgvVehicle.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger objfrmLedger = new frmLedger();
                objfrmLedger.MdiParent = this.MdiParent;
                objfrmLedger.Show();
            }
        }
        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // As with the party box, Enter replaces the typed text with Vname, the last
                // vehicle committed or highlighted, and warns if that name is empty.
                txtVehicleNo.Text = Vname;
                if (txtVehicleNo.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Vehicle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtVehicleNo.Focus();
                }
                else
                {
                    pnlVehicle.Visible = false;
                    lblChallanDate.Focus();
                }
            }
        }
        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Same balance query and column positions as the party lookup, restricted to
                // ledgers whose TptType is Vehicle.
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                                  " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                                  " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                                  " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                                  " Where Party IN(select Party from V_ParMas " +
                                  " Where TptType='Vehicle') and party like '" + txtVehicleNo.Text.Replace("'", "''") + "%' " +
                                  " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                else
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                                  " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                                  " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                                  " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                                  " from tPartyLedger " +
                                  " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                                  " Where Party IN(select Party from V_ParMas " +
                                  " Where TptType='Vehicle') and party like '" + txtVehicleNo.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                                  " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile Order By Party ";
                DataTable dtBetterCharge = GeneralClass.SelectionQuery(SQL);
                if (dtBetterCharge.Rows.Count > 0)
                {
                    dtBetterCharge.Rows.InsertAt(dtBetterCharge.NewRow(), dtBetterCharge.Rows.Count);
                    pnlVehicle.Visible = true;
                    dgvVehicle.DataSource = dtBetterCharge;
                }
                else
                    pnlVehicle.Visible = false;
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
            catch (Exception)
            { }
        }
        private void dgvVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter has already moved the current row down one, hence the offset. Column 4
                    // is the vehicle's ledger code.
                    int i = dgvVehicle.CurrentRow.Index - 1;
                    Vname = dgvVehicle.Rows[i].Cells[0].Value.ToString();
                    Vcode = dgvVehicle.Rows[i].Cells[4].Value.ToString();
                    txtVehicleNo.Text = Vname;
                    pnlVehicle.Visible = false;
                    lblChallanDate.Focus();
                }
            }
            catch (Exception)
            { }
        }
        /// <summary>
        /// Tracks the highlighted vehicle and shows its address and mobile.
        /// </summary>
        private void dgvVehicle_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            Vname = dgvVehicle.Rows[e.RowIndex].Cells[0].Value.ToString();
            Vcode = dgvVehicle.Rows[e.RowIndex].Cells[4].Value.ToString();
            lblAddressVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[5].Value.ToString();
            lblMobileVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[6].Value.ToString();
        }

        private void cbCashBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Finds the group of the selected cash or bank account in dtCashBank; First needs at
            // least one row with that name. Cheque number and date are shown only when the group
            // is exactly "BANK ACCOUNTS".
            if ((from r in dtCashBank.AsEnumerable()
                 where r["Party"].ToString() == cbCashBank.Text
                 select r["GroupName"].ToString()).First().ToString().CompareTo("BANK ACCOUNTS") == 0)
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
        private void dtpBookingDate_Leave(object sender, EventArgs e)
        {
            if (!StatusCheck)
            {
                // Runs only for new entries. This check allows up to one day past FinyrEnd, and
                // the second check compares against LimitEndDate. In both cases the warning puts
                // focus back but keeps the value.
                if (dtpBookingDate.Value < GeneralClass.FinYrSt || dtpBookingDate.Value > GeneralClass.FinyrEnd.AddDays(1))
                {
                    MessageBox.Show("Date is out of Financial Year, Please Correct It !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtpBookingDate.Focus();
                }
                // Every other date picker, the delivery date included, is reset to the booking
                // date. A delivery date already set from transit days is therefore overwritten
                // whenever this field is left afterwards.
                dtpGRDate.Value = dtpBookingDate.Value;
                dtpBillDate.Value = dtpBookingDate.Value;
                dtpChallan.Value = dtpBookingDate.Value;
                dtpCheque.Value = dtpBookingDate.Value;
                dtpDelevery.Value = dtpBookingDate.Value;

                DateTime dtFrom = GeneralClass.FinYrSt;
                DateTime dtTo = GeneralClass.LimitEndDate;
                if (dtFrom > dtpBookingDate.Value || dtTo < dtpBookingDate.Value)
                {
                    MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt.ToString() + "' and '" + GeneralClass.FinyrEnd.ToString() + "' " +
                        "\nCall for assistance 00000000000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtpBookingDate.Focus();
                }
            }
        }

        private void cbConsignee_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        private void AutoRound()
        {
            // When the setting is exactly "True", the grand total is replaced by a whole number.
            // Convert.ToInt32 on a float rounds to nearest with ties to even, so 1234.49 becomes
            // 1234, 1234.5 becomes 1234 and 1235.5 becomes 1236.
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                float amt = Convert.ToSingle(txtGrandTotal.Text);
                amt = (float)Math.Round(amt, 2);
                int intamt = Convert.ToInt32(amt);
                float differenceamt = intamt - Convert.ToSingle(txtGrandTotal.Text);

                if (differenceamt < .5)
                {
                    differenceamt = (float)Math.Round(differenceamt, 2);
                    txtGrandTotal.Text = intamt.ToString();
                }
                else
                {
                    differenceamt = (float)Math.Round(differenceamt, 2);
                    txtGrandTotal.Text = intamt.ToString();
                }
            }
        }
        private void cbConsignor_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the consignor moves focus to the party bill number.
            if (e.KeyChar == (char)Keys.Enter)
                lblPartyBillNo.Focus();
        }
        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Runs only for new entries. Enter looks up bookings with this GR/LR number in the
            // current company and year and asks once per match whether to open it; Yes loads that
            // booking through fillBookedEntry. The command runs on the shared GeneralClass.con,
            // which must already be open for ExecuteReader. The reader is closed after all matches
            // are read.
            if (!StatusCheck)
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    SQL = " Select DocBookingNo from tptBookingDocket where DocLrNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    OleDbCommand cmd = new OleDbCommand(SQL, GeneralClass.con); cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@DocLrNo", txtGRNo.Text);
                    OleDbDataReader dr = cmd.ExecuteReader();
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            DialogResult DR = MessageBox.Show("Do you want to Open This GR/LR No. ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (DR == DialogResult.Yes)
                            {
                                fillBookedEntry(dr.GetValue(0).ToString());
                            }
                        }
                    }
                    dr.Close();
                    cmd.Dispose();
                }
            }
        }

        private void dgvVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape returns focus to the vehicle box.
            if (e.KeyData == Keys.Escape) txtVehicleNo.Focus();
        }
        private void txtConsignee_Enter(object sender, EventArgs e)
        {
            // For an empty consignee box, the text toggle fires TextChanged, and the other lookup
            // panels and grids are hidden so only one list is open.
            if (txtConsignee.Text.Trim() == "")
            {
                txtConsignee.Text = " ";
                txtConsignee.Text = "";
                pnlLedger.Visible = false;
                pnlVehicle.Visible = false;
                dgvFromStation.Visible = false;
                dgvToStation.Visible = false;
            }
        }
    }
}
