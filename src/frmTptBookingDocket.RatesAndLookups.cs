/*
 * Handles the booking-docket form's lookups and rate figures. Typing in the vehicle or consignee
 * box runs a prefix query and shows the matches in a pop-up grid. Row-enter handlers keep the
 * highlighted row in fields such as Vname, Vcode and ConsigneeName, and Enter in the box or the
 * grid copies that choice back. Rates are read from tptPartyWiseRate for the chosen party
 * (CodeParty), destination (ToStnCode) and billing basis, and freight becomes rate times charged
 * weight, rate times number of cases, or the rate itself, by cbBillingOn's index. Tax, rounding
 * and date handlers write into the form's boxes and call MakeTotalAndGrandTotal, while StatusCheck
 * turns true once a saved booking is loaded, after which the type, booking-date and GR-number
 * handlers here skip their work.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Media;



namespace DRATAVIO
{
    public partial class frmTptBookingDocket : Form, ICommon
    {

        #region Event
        /// <summary>
        /// When a party row becomes current, its name (cell 0) and code (cell 4) are stored, and
        /// CodeParty is what the rate lookup later binds as the ledger code. Cells 5 and 6 go to
        /// the address and mobile labels, and cells 5, 1, 2, 6 and 8 make up the summary in
        /// rtbPartyDetails. A negative row index, such as a header row, is ignored.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex < 0) != true)
            {
                PName = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                CodeParty = dgvPartyDetails.Rows[e.RowIndex].Cells[4].Value.ToString();
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                rtbPartyDetails.Text = "";

                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                rtbPartyDetails.Text = rtbPartyDetails.Text + dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + ", ";
                rtbPartyDetails.Text = rtbPartyDetails.Text + " " + "Mobile No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + ", GST No. : " + dgvPartyDetails.Rows[e.RowIndex].Cells[8].Value + "\n";
            }
        }

        /// <summary>
        /// Filters keys for weight boxes: control keys, digits and one dot pass, and any other key
        /// is dropped. Once the part after the dot has GeneralClass.DecimalInWeightTptReqrd
        /// characters and the caret sits after the dot, further non-control keys are dropped as
        /// well. Example with a setting of 3: in "12.345" with the caret at the end, typing 6 is
        /// refused, but with the caret before the dot a digit is still accepted. Backspace is a
        /// control key and is never blocked. With no dot, Split gives one part, so the limit check
        /// is skipped.
        /// </summary>
        private void txt_KeyPress_WeightType(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            string textboxValue = (sender as TextBox).Text;
            string[] splittedValue = textboxValue.Split(new char[] { '.' });

            int curserPosition = (sender as TextBox).SelectionStart;

            if (!char.IsControl(e.KeyChar)
                && textboxValue.IndexOf('.') < curserPosition
                && splittedValue.Length > 1
                && splittedValue[1].Length == GeneralClass.DecimalInWeightTptReqrd)
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same filter as the weight boxes, but the fraction limit is
        /// GeneralClass.DecimalInRateReqrd, so rates can carry a different number of decimals from
        /// weights.
        /// </summary>
        private void txt_KeyPress_RateType(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            string textboxValue = (sender as TextBox).Text;
            string[] splittedValue = textboxValue.Split(new char[] { '.' });

            int curserPosition = (sender as TextBox).SelectionStart;

            if (!char.IsControl(e.KeyChar)
                && textboxValue.IndexOf('.') < curserPosition
                && splittedValue.Length > 1
                && splittedValue[1].Length == GeneralClass.DecimalInRateReqrd)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same filter with the fraction fixed at two places, for money amounts. Example: in
        /// "150.75" with the caret at the end, a further digit is refused.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1) e.Handled = true;
            string textboxValue = (sender as TextBox).Text;
            string[] splittedValue = textboxValue.Split(new char[] { '.' });

            int curserPosition = (sender as TextBox).SelectionStart;

            if (!char.IsControl(e.KeyChar)
                && textboxValue.IndexOf('.') < curserPosition
                && splittedValue.Length > 1
                && splittedValue[1].Length == 2)
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Shared by several boxes through sender. An empty or blank entry becomes "0", so later
        /// Convert.ToDecimal calls on the box get a number, and then the totals are rebuilt.
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox txtWeight = sender as TextBox;
            txtWeight.Name = (sender as TextBox).Name;
            txtWeight.Text = (sender as TextBox).Text;
            if (txtWeight.Text.Trim() == "")
                txtWeight.Text = "0";
            MakeTotalAndGrandTotal();
        }

        /// <summary>
        /// Looks up the party-wise rate and sets freight from it. The first matching row supplies
        /// the rate and the transit days, and delivery becomes now plus those days, so 3 transit
        /// days gives a delivery date three days from today. With no matching row, txtRate keeps
        /// its current text and freight is worked from that.
        /// </summary>
        private void fillRatesAndCalc()
        {
            try
            {
                SQL = " Select TpwrRate,TransitDay from tptPartyWiseRate Where LdgCode=? and DstCode=? and  TpwrRateOn=? and CompId='" + GeneralClass.CompID + "' ";
                DataTable dtFillRates = selectPartyWiseRates(SQL);
                if (dtFillRates.Rows.Count > 0)
                {
                    txtRate.Text = dtFillRates.Rows[0][0].ToString();
                    dtpDelevery.Value = System.DateTime.Now.AddDays(Convert.ToInt32(dtFillRates.Rows[0][1]));
                }

                // Freight by billing basis: index 0 multiplies charged weight by rate, index 1
                // multiplies cases by rate, and any other index takes the rate as the whole
                // freight. Example: a weight of 250.5 at rate 3.20 gives 801.60 after rounding to
                // two places.
                if (cbBillingOn.SelectedIndex == 0)
                    txtFreight.Text = Math.Round((Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                else if (cbBillingOn.SelectedIndex == 1)
                    txtFreight.Text = Math.Round((Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                else
                    txtFreight.Text = txtRate.Text;
            }
            catch (Exception)
            {
                // Any failure, including non-numeric weight, case or rate text, ends here with one
                // generic message. Fields set before the failing step keep their new values.
                MessageBox.Show("Error in Rate Master");
            }
        }

        /// <summary>
        /// Slab-aware version of the rate lookup, skipped entirely when cbBillingOn is at index 2.
        /// Rows are walked in the order the query returns them. The delivery date is first set from
        /// the first row's transit days.
        /// </summary>
        private void fillRatesAndCalcWithRange()
        {
            try
            {
                if (cbBillingOn.SelectedIndex != 2)
                {
                    SQL = " Select TpwrRate, TransitDay, TpwrRateOn, TpwrFromRange, TpwrToRange from tptPartyWiseRate Where LdgCode=? and DstCode=? and  TpwrRateOn=? and CompId='" + GeneralClass.CompID + "' ";
                    DataTable dtFillRates = selectPartyWiseRates(SQL);
                    if (dtFillRates.Rows.Count > 0)
                    {
                        dtpDelevery.Value = System.DateTime.Now.AddDays(Convert.ToInt32(dtFillRates.Rows[0][1]));

                        // A matching slab sets rate and freight and ends the loop with break, but
                        // flat rows do not break, so a later row can overwrite an earlier result.
                        // Example: a flat row at rate 6 followed by a slab of 1–100 at rate 5,
                        // with a charged weight of 40, first gives freight 240, then 200 from the
                        // slab, and the loop stops. If no slab matches and no flat row exists,
                        // rate and freight keep their previous values.
                        for (int i = 0; i < dtFillRates.Rows.Count; i++)
                        {
                            // A row with both range bounds non-zero is a slab, used only when the
                            // quantity falls inside it (inclusive). A row with either bound zero
                            // is a flat rate. It takes the rate of the row being looked at.
                            if (Convert.ToDecimal(dtFillRates.Rows[i]["TpwrFromRange"]) != 0 && Convert.ToDecimal(dtFillRates.Rows[i]["TpwrToRange"]) != 0)
                            {
                                // The query already filters TpwrRateOn by cbBillingOn.Text. This
                                // comparison also trims both sides before matching.
                                if (cbBillingOn.Text.Trim().Equals(dtFillRates.Rows[i]["TpwrRateOn"].ToString().Trim()))
                                {
                                    if (cbBillingOn.SelectedIndex == 0)
                                    {
                                        // Bounds are inclusive on both ends. With slabs 1–100 and
                                        // 101–500, a charged weight of 100 takes the first slab
                                        // and 101 the second, while 100.5 falls in neither.
                                        if (Convert.ToDecimal(txtChargedWeight.Text) >= Convert.ToDecimal(dtFillRates.Rows[i]["TpwrFromRange"])
                                            && Convert.ToDecimal(txtChargedWeight.Text) <= Convert.ToDecimal(dtFillRates.Rows[i]["TpwrToRange"]))
                                        {
                                            txtRate.Text = dtFillRates.Rows[i][0].ToString();
                                            txtFreight.Text = Math.Round((Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                                            break;
                                        }
                                    }
                                    else if (cbBillingOn.SelectedIndex == 1)
                                    {
                                        // Case-count slabs follow the same inclusive rule,
                                        // compared against txtNoOfCase.
                                        if (Convert.ToDecimal(txtNoOfCase.Text) >= Convert.ToDecimal(dtFillRates.Rows[i]["TpwrFromRange"])
                                            && Convert.ToDecimal(txtNoOfCase.Text) <= Convert.ToDecimal(dtFillRates.Rows[i]["TpwrToRange"]))
                                        {
                                            txtRate.Text = dtFillRates.Rows[i][0].ToString();
                                            txtFreight.Text = Math.Round((Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                txtRate.Text = dtFillRates.Rows[i][0].ToString();
                                // A flat row also resets the delivery date from its own transit
                                // days, which matters when it is not the first row returned.
                                dtpDelevery.Value = System.DateTime.Now.AddDays(Convert.ToInt32(dtFillRates.Rows[i][1]));

                                if (cbBillingOn.SelectedIndex == 0)
                                    txtFreight.Text = Math.Round((Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                                else if (cbBillingOn.SelectedIndex == 1)
                                    txtFreight.Text = Math.Round((Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                                else
                                    txtFreight.Text = txtRate.Text;
                            }
                        }

                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Error in Rate Master");
            }
        }

        /// <summary>
        /// Runs a rate query with three OleDb positional parameters bound in order: party code,
        /// destination station code, billing-basis text. OleDb matches "?" marks by position, not
        /// by name, so a caller's SQL must list LdgCode, DstCode and TpwrRateOn in that order, with
        /// CompId written into the text. A null CodeParty or ToStnCode becomes an empty string
        /// through Convert.ToString. The filled table is returned and may have no rows.
        /// </summary>
        private DataTable selectPartyWiseRates(string query)
        {
            OleDbCommand cmdRates = new OleDbCommand(query, GeneralClass.con);
            cmdRates.CommandType = CommandType.Text;
            cmdRates.Parameters.AddWithValue("?", Convert.ToString((object)CodeParty));
            cmdRates.Parameters.AddWithValue("?", Convert.ToString((object)ToStnCode));
            cmdRates.Parameters.AddWithValue("?", cbBillingOn.Text);
            DataTable dtRates = new DataTable();
            using (OleDbDataAdapter daRates = new OleDbDataAdapter(cmdRates))
            {
                daRates.Fill(dtRates);
            }
            return dtRates;
        }

        /// <summary>
        /// Weight (0) and case (1) bases leave the rate editable and refresh it from the rate
        /// master. Any other basis refreshes the rate and then locks the box, because
        /// fillRatesAndCalc then sets freight equal to the rate.
        /// </summary>
        private void cbBillingOn_SelectedIndexChanged(object sender, EventArgs e)
        {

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

        /// <summary>
        /// Enter in the rate box recomputes freight from the typed rate, using the same basis rules
        /// as fillRatesAndCalc. For other bases nothing changes here. A non-numeric box makes
        /// Convert throw, and this handler does not catch it.
        /// </summary>
        private void txtRate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                if (cbBillingOn.SelectedIndex == 0)
                    txtFreight.Text = Math.Round((Convert.ToDecimal(txtChargedWeight.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
                else if (cbBillingOn.SelectedIndex == 1)
                    txtFreight.Text = Math.Round((Convert.ToDecimal(txtNoOfCase.Text) * Convert.ToDecimal(txtRate.Text)), 2).ToString();
            }
        }

        /// <summary>
        /// Finds the tax row whose TaxName equals the combo text. Single needs exactly one such row
        /// and throws otherwise, which is not caught here. Tax is that percentage of txtTotal
        /// rounded to two places, so 5 percent of 1200 gives 60.00, and TaxCode is stored before
        /// totals are rebuilt.
        /// </summary>
        private void cbTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRow foundRow = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Single();
            decimal dTaxPer = Convert.ToDecimal(foundRow["TaxPer"]);
            TaxCode = foundRow["TaxCode"].ToString();

            txtTax.Text = Math.Round(((dTaxPer / 100) * Convert.ToDecimal(txtTotal.Text)), 2).ToString();
            MakeTotalAndGrandTotal();
        }

        /// <summary>
        /// Repeats the selection handler's work when focus leaves the combo, so tax is reworked
        /// from whatever the combo shows. A name matching no row, or a non-numeric total, is
        /// ignored silently, leaving TaxCode and txtTax as they were.
        /// </summary>
        private void cbTax_Leave(object sender, EventArgs e)
        {
            try
            {
            DataRow foundRow = dtTax.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Single();
            decimal dTaxPer = Convert.ToDecimal(foundRow["TaxPer"]);
            TaxCode = foundRow["TaxCode"].ToString();

            txtTax.Text = Math.Round(((dTaxPer / 100) * Convert.ToDecimal(txtTotal.Text)), 2).ToString();
            MakeTotalAndGrandTotal();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// A non-blank booking number loads that booking through fillBookedEntry, locks the type
        /// combo and sets StatusCheck. From then on, the type, booking-date and GR-number handlers
        /// skip their work. If loading throws, its message is shown and StatusCheck is not set.
        /// </summary>
        private void cbBookingNo_Leave(object sender, EventArgs e)
        {

            try
            {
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

        /// <summary>
        /// Type index 0 opens the challan section with a fresh challan number. The vehicle-rate
        /// controls appear there only when the setting is the exact string "True". A blank purchase
        /// freight ledger setting raises a warning, but the section still opens. Any other type
        /// hides the section and clears the challan number.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (StatusCheck == false)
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
                    if (GeneralClass.TptFreightLedgerPurchase == null || GeneralClass.TptFreightLedgerPurchase.Trim() == "")
                    {
                        MessageBox.Show("Do Settings of Freight Ledger (Purchase) in Transport Setting", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Builds the next challan number for the current company and financial year. It takes the
        /// highest saved tSchSno plus one, or the series' starting number when no challan is saved
        /// yet. makeSeries then joins the first series row's prefix, suffix and digit count with
        /// that number, and the same number goes to txtSno. Example: with no saved challans and a
        /// starting number of 1, the serial becomes 1. A missing series row makes the row index
        /// fail, and the catch asks for the series to be created.
        /// </summary>
        private void fillSeriesChallan()
        {
            try
            {
                SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Challan (Docket)' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtSeries = GeneralClass.SelectionQuery(SQL);
                SQL = " Select max(tSchSno)+1 as maxid from tptDocChallan Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable dtsSeries = GeneralClass.SelectionQuery(SQL);
                if (dtsSeries.Rows[0][0] is System.DBNull)
                {
                    string firstTrip = GeneralClass.FindCode("Select starting from mSeries where Type='Tpt Challan (Docket)' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    dtsSeries.Rows[0][0] = Convert.ToInt32(firstTrip);
                }
                if (dtsSeries.Rows[0][0] is System.DBNull)
                {
                    if (dtsSeries.Rows.Count > 0)
                    {
                        txtChallanNo.Text = dtsSeries.Rows[0][4].ToString();
                        txtSno.Text = dtsSeries.Rows[0][0].ToString();
                    }
                }
                else
                {
                    txtChallanNo.Text = GeneralClass.makeSeries(dtSeries.Rows[0][0].ToString(), dtSeries.Rows[0][1].ToString(), dtSeries.Rows[0][2].ToString(), (Convert.ToInt32(dtsSeries.Rows[0][0])));
                    txtSno.Text = dtsSeries.Rows[0][0].ToString();
                }

            }
            catch (Exception)
            {
                MessageBox.Show("Challan Series Not Created \n\n" + " Make from Admin >> Series >> (Tpt Challan (Docket)) ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Setting a blank and then an empty string raises TextChanged twice even when the box is
        /// already empty. The lookup therefore runs with no name filter and lists vehicles as soon
        /// as the box is entered.
        /// </summary>
        private void txtVehicleNo_Enter(object sender, EventArgs e)
        {
            if (txtVehicleNo.Text.Trim() == "")
            {
                txtVehicleNo.Text = " ";
                txtVehicleNo.Text = "";
            }
        }

        /// <summary>
        /// Down arrow moves into the pop-up list. F2 opens the ledger master as a child of the same
        /// MDI parent, alongside this form.
        /// </summary>
        private void txtVehicleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvVehicle.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger F = new frmLedger();
                F.MdiParent = this.MdiParent;
                F.Show();
            }
        }

        /// <summary>
        /// Enter takes Vname, which dgvVehicle_RowEnter keeps in step with the highlighted row,
        /// rather than the typed text. An empty Vname, for example with the blank last row
        /// highlighted, brings a warning and keeps focus. Otherwise the list closes and the
        /// vehicle's TDS type is fetched: "Not Applicable" hides the TDS controls, and any other
        /// value shows them with the type in the label.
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
                    // Setting the text above reruns the search, which can show the list again, so
                    // it is hidden after that assignment.
                    pnlVehicle.Visible = false;
                    lblChallanDate.Focus();

                    //Fetching TDS Type
                    string tdstype = GeneralClass.FindCode(" Select TdsType from mLedger Where Party='" + txtVehicleNo.Text.Replace("'", "''") + "' ", "mLedger");
                    if (tdstype.Trim().Equals("Not Applicable"))
                    {
                        lblTds.Visible = false;
                        cbTDS.Visible = false;
                        txtTDS.Visible = false;
                    }
                    else
                    {
                        lblTds.Visible = true;
                        lblTds.Text = "TDS : " + tdstype;
                        cbTDS.Visible = true;
                        txtTDS.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Each keystroke reruns a prefix search over parties whose TptType is Vehicle or Self
        /// Vehicle. Quotes are doubled, so a name containing an apostrophe still matches. The two
        /// queries differ only in that any joint-masters setting other than "False" limits ledger
        /// rows to the current company.
        /// </summary>
        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {

            try
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                          " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                          " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar)" +
                          " + ' Dr' " +
                          " ELSE " +
                          " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                          " END  from tPartyLedger " +
                          " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                          " Where Party IN(select Party from V_ParMas " +
                          " Where TptType IN ('Vehicle','Self Vehicle')) and party like '" + txtVehicleNo.Text.Replace("'", "''") + "%' " +
                          " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile" +
                          " Order By Party ";
                else
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                          " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                          " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar)" +
                          " + ' Dr' " +
                          " ELSE " +
                          " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                          " END  from tPartyLedger " +
                          " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                          " Where Party IN(select Party from V_ParMas " +
                          " Where TptType IN ('Vehicle','Self Vehicle')) and party like '" + txtVehicleNo.Text.Replace("'", "''") + "%'" +
                          " and tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                          " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile" +
                          " Order By Party ";

                DataTable dtData = GeneralClass.SelectionQuery(SQL);

                if (dtData.Rows.Count > 0)
                {
                    // An empty row is appended after the matches. dgvVehicle_KeyPress picks the
                    // row above the current one after Enter moves down, so this blank row lets the
                    // last real match be chosen.
                    dtData.Rows.InsertAt(dtData.NewRow(), dtData.Rows.Count);

                    pnlVehicle.Visible = true;
                    dgvVehicle.DataSource = dtData;

                }
                else
                    pnlVehicle.Visible = false;

                // Column layout is reapplied on every search. Code (4), address (5) and mobile (6)
                // stay hidden but are read by the row-enter handler. With no match the grid keeps
                // its earlier source, and if it has no columns yet, the index error falls into the
                // empty catch.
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
            {
            }
        }

        /// <summary>
        /// Enter has already moved the current row down, so the chosen vehicle is the row above.
        /// Its name and code from cells 0 and 4 are stored and shown, the list closes, and the TDS
        /// type decides whether the TDS controls appear, as in the text box's Enter path. Any error
        /// here is swallowed, leaving the earlier choice in place.
        /// </summary>
        private void dgvVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    int rowindex = dgvVehicle.CurrentRow.Index - 1;
                    Vname = dgvVehicle.Rows[rowindex].Cells[0].Value.ToString();
                    Vcode = dgvVehicle.Rows[rowindex].Cells[4].Value.ToString();
                    txtVehicleNo.Text = Vname;
                    // Assigning the text reruns the search and may reopen the list, so hiding
                    // comes after it.
                    pnlVehicle.Visible = false;
                    lblChallanDate.Focus();

                    //Fetching TDS Type
                    string tdstype = GeneralClass.FindCode(" Select TdsType from mLedger Where Party='" + txtVehicleNo.Text.Replace("'", "''") + "' ", "mLedger");
                    if (tdstype.Trim().Equals("Not Applicable"))
                    {
                        lblTds.Visible = false;
                        cbTDS.Visible = false;
                        txtTDS.Visible = false;
                    }
                    else
                    {
                        lblTds.Visible = true;
                        lblTds.Text = "TDS : " + tdstype;
                        cbTDS.Visible = true;
                        txtTDS.Visible = true;
                    }
                }

            }


            catch (Exception)
            {
            }



        }

        /// <summary>
        /// Tracks the highlighted vehicle in Vname and Vcode and shows its address and mobile from
        /// hidden cells 5 and 6. On the appended blank row the cells hold DBNull, whose text is
        /// empty, so Vname becomes "" and Enter in the box then warns.
        /// </summary>
        private void dgvVehicle_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if ((e.RowIndex < 0) != true)
            {
                Vname = dgvVehicle.Rows[e.RowIndex].Cells[0].Value.ToString();
                Vcode = dgvVehicle.Rows[e.RowIndex].Cells[4].Value.ToString();
                lblAddressVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblMobileVeh.Text = dgvVehicle.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }

        /// <summary>
        /// Finds the chosen cash/bank ledger's group. First throws when no Party matches the combo
        /// text, and nothing here catches it. A group equal to "BANK ACCOUNTS" shows the cheque
        /// number and date fields and sets BankMode, and any other group hides them and clears
        /// BankMode.
        /// </summary>
        private void cbCashBank_SelectedIndexChanged(object sender, EventArgs e)
        {
            string groupName = dtCashBank.AsEnumerable().Where(r => r["Party"].ToString() == cbCashBank.Text).Select(d => d["GroupName"].ToString()).First();
            if (groupName.CompareTo("BANK ACCOUNTS") == 0)
            {
                lblChequeNo.Visible = true;
                txtChequeNo.Visible = true;
                lblChequeDate.Visible = true;
                dtpCheque.Visible = true;
                BankMode = true;
            }
            else
            {
                lblChequeNo.Visible = false;
                txtChequeNo.Visible = false;
                lblChequeDate.Visible = false;
                dtpCheque.Visible = false;
                BankMode = false;
            }

        }

        /// <summary>
        /// Runs only for new entries. The date is checked against the financial year with year end
        /// plus one day as the upper bound, so any time of day on the last day still passes.
        /// </summary>
        private void dtpBookingDate_Leave(object sender, EventArgs e)
        {
            if (StatusCheck == false)
            {

                if (dtpBookingDate.Value < GeneralClass.FinYrSt || dtpBookingDate.Value > GeneralClass.FinyrEnd.AddDays(1))
                {
                    MessageBox.Show("Date is out of Financial Year, Please Correct It !", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dtpBookingDate.Focus();
                }
                // These copies run whether or not the warning above fired. The warning only
                // refocuses the picker.
                dtpGRDate.Value = dtpBookingDate.Value;
                dtpBillDate.Value = dtpBookingDate.Value;
                dtpChallan.Value = dtpBookingDate.Value;
                dtpCheque.Value = dtpBookingDate.Value;
                dtpDelevery.Value = dtpBookingDate.Value;
                dtpChequeParty.Value = dtpBookingDate.Value;

                // A second check uses GeneralClass.LimitEndDate as the upper bound instead of the
                // year end.
                DateTime FromDate = GeneralClass.FinYrSt;
                DateTime ToDate = GeneralClass.LimitEndDate;
                if (FromDate > dtpBookingDate.Value || ToDate < dtpBookingDate.Value)
                {
                    MessageBox.Show("Enter Date between '" + GeneralClass.FinYrSt + "' and '" + GeneralClass.FinyrEnd + "' \n" +
                                    "Call for assistance 09000000000", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dtpBookingDate.Focus();
                }
            }
        }

        private void cbConsignee_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
            }

        }

        /// <summary>
        /// When the auto-round setting is "True", the grand total is replaced by a whole number.
        /// Convert.ToInt32 on a float rounds to the nearest integer and sends exact halves to the
        /// even neighbour, so 1234.40 becomes 1234, 1234.60 becomes 1235 and 1234.50 becomes 1234.
        /// Non-numeric grand-total text makes Convert throw.
        /// </summary>
        private void AutoRound()
        {
            if (GeneralClass.SaleBillAutoRound == "True")
            {
                float num = Convert.ToSingle(txtGrandTotal.Text);
                num = (float)Math.Round(num, 2);
                int n = Convert.ToInt32(num);

                float amt = n - Convert.ToSingle(txtGrandTotal.Text);
                if (amt < 0.50)
                {
                    amt = (float)Math.Round(amt, 2);
                    txtGrandTotal.Text = n.ToString();
                }
                else
                {
                    amt = (float)Math.Round(amt, 2);
                    txtGrandTotal.Text = n.ToString();
                }
            }
        }

        private void cbConsignor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Enter moves focus on to the party bill number label.
                lblPartyBillNo.Focus();
            }
        }

        /// <summary>
        /// Runs only for new entries. Enter looks in the current company and year for bookings
        /// already saved under this GR/LR number, bound as a positional OleDb parameter. Each match
        /// asks for confirmation and, on Yes, loads that booking through fillBookedEntry.
        /// </summary>
        private void txtGRNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (StatusCheck == false)
                if (e.KeyChar == (char)Keys.Enter)
                {
                    SQL = " Select DocBookingNo from tptBookingDocket where DocLrNo=? and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                    OleDbCommand cmdSelect = new OleDbCommand(SQL, GeneralClass.con);
                    cmdSelect.CommandType = CommandType.Text;
                    cmdSelect.Parameters.AddWithValue("?", txtGRNo.Text);
                    OleDbDataReader drExists = cmdSelect.ExecuteReader();
                    if (drExists.HasRows)
                    {
                        while (drExists.Read())
                        {
                            DialogResult dr = MessageBox.Show("Do you want to Open This GR/LR No. ? ", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (dr == DialogResult.Yes)
                            {
                                fillBookedEntry(drExists.GetValue(0).ToString());
                            }
                        }
                    }
                }

        }

        #region Vehicle Details

        /// <summary>
        /// Escape returns to the search box and leaves the list open.
        /// </summary>
        private void dgvVehicle_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtVehicleNo.Focus();
        }

        /// <summary>
        /// Uses the same blank-then-empty assignment as the vehicle box, so the consignee search
        /// runs at once. The other pop-up lists and grids are hidden after that.
        /// </summary>
        private void txtConsignee_Enter(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Down moves into the list and F2 opens the ledger master, as for vehicles. Enter takes
        /// ConsigneeName, the highlighted row's name, instead of the typed text. When that name is
        /// empty, a warning keeps focus in the box.
        /// </summary>
        private void txtConsignee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down) dgvConsignee.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger F = new frmLedger();
                F.MdiParent = this.MdiParent;
                F.Show();
            }
            else if (e.KeyData == Keys.Return)
            {
                txtConsignee.Text = ConsigneeName;
                if (txtConsignee.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Consignee", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtConsignee.Focus();
                }
                else pnlConsignee.Visible = false;
            }
        }

        /// <summary>
        /// Prefix search over Consignee parties, built like the vehicle search with the same Dr/Cr
        /// balance text in column 7 and an added GSTNo in column 8. The joint-masters setting again
        /// decides whether the current-company filter is added.
        /// </summary>
        private void txtConsignee_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (GeneralClass.JointMastersReqrd == "False")
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                          " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                          " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar)" +
                          " + ' Dr' " +
                          " ELSE " +
                          " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                          " END, GSTNo  from tPartyLedger " +
                          " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                          " Where Party IN(select Party from V_ParMas " +
                          " Where TptType='Consignee') and Party Like '" + txtConsignee.Text.Replace("'", "''") + "%' " +
                          " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile, GSTNo" +
                          " Order By Party  ";
                else
                    SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                          " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                          " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar)" +
                          " + ' Dr' " +
                          " ELSE " +
                          " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' " +
                          " END, GSTNo  from tPartyLedger " +
                          " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode" +
                          " Where Party IN(select Party from V_ParMas " +
                          " Where TptType='Consignee') and Party Like '" + txtConsignee.Text.Replace("'", "''") + "%' " +
                          " and tPartyLedger.CompId='" + GeneralClass.CompID + "' " +
                          " Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile, GSTNo" +
                          " Order By Party  ";

                DataTable dtData = GeneralClass.SelectionQuery(SQL);

                if (dtData.Rows.Count > 0)
                {
                    // The trailing blank row serves the same purpose as in the vehicle list,
                    // because dgvConsignee_KeyPress also picks the row above the current one.
                    dtData.Rows.InsertAt(dtData.NewRow(), dtData.Rows.Count);

                    pnlConsignee.Visible = true;
                    dgvConsignee.DataSource = dtData;

                }
                else
                {
                    // Nothing listed: no consignee stays highlighted, so Enter in the box takes none.
                    pnlConsignee.Visible = false;
                    ConsigneeName = "";
                }

                // Same layout as the vehicle list apart from the first column's width, and GSTNo
                // stays visible. Errors here, including a grid with no columns, are swallowed.
                dgvConsignee.Columns[0].Width = 401;
                dgvConsignee.Columns[1].Width = 115;
                dgvConsignee.Columns[3].Visible = false;
                dgvConsignee.Columns[4].Visible = false;
                dgvConsignee.Columns[5].Visible = false;
                dgvConsignee.Columns[6].Visible = false;
                dgvConsignee.Columns[7].HeaderText = "Balance";
                dgvConsignee.Columns[7].Width = 131;
                dgvConsignee.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            }


            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Escape goes back to the search box without closing the list.
        /// </summary>
        private void dgvConsignee_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
                txtConsignee.Focus();
        }

        private void dgvConsignee_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    // Enter has already moved the grid down one row, so the pick is the row above.
                    int SIndex = dgvConsignee.CurrentRow.Index - 1;
                    ConsigneeName = dgvConsignee.Rows[SIndex].Cells[0].Value.ToString();
                    txtConsignee.Text = ConsigneeName;
                    // Setting the text just above reruns the search, which can show the panel
                    // again, so hiding must follow it.
                    pnlConsignee.Visible = false;
                    // Focus returns to the box with ConsigneeName already set, so Enter there
                    // confirms this consignee.
                    txtConsignee.Focus();
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvConsignee_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row enter keeps the highlighted consignee's name, which Enter in the box takes.
            if (e.RowIndex >= 0)
                ConsigneeName = Convert.ToString(dgvConsignee.Rows[e.RowIndex].Cells[0].Value);
        }

        #endregion




        #endregion
    }
}
