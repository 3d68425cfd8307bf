/*
 * Drives the transport booking form's party pickers, running balances and the reload of a saved
 * booking. Typing in the transporter or vehicle box queries matching parties with their ledger
 * balance into a shared grid. The PartyActiveCheck flag records which box opened that grid, so a
 * pick from the grid goes back to the right box. Each amount field's Leave handler puts a zero
 * into a blank field and then recomputes the transporter or vehicle balance. fillBookedEntry fills
 * every control from one V_TptBooking row and then recomputes both balances, because the values
 * are set directly and no Leave event fires.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    public partial class frmTptBooking : Form, ICommon
    {
        #region MyRegion
        /// <summary>
        /// Sets the default dates, runs the form's startup helpers and then fixes the sizes of the
        /// pop-up panel and grids.
        /// </summary>
        private void frmTptBooking_Load(object sender, EventArgs e)
        {
            // Keeps the default dates inside the financial year. If today is past
            // GeneralClass.FinyrEnd, both pickers start on the year-end date instead of today.
            if (DateTime.Now < GeneralClass.FinyrEnd)
            {
                dtpBookingDate.Value = DateTime.Now;
                dtpGRDate.Value = DateTime.Now;
            }
            else
            {
                dtpBookingDate.Value = GeneralClass.FinyrEnd;
                dtpGRDate.Value = GeneralClass.FinyrEnd;
            }
            starteventclickbutton();
            Top = 3;
            Left = 65;

            // RefreshForm runs before the grid sizes are set, so the fixed sizes below are applied
            // last.
            RefreshForm();
            pnlLedger.Width = 829;
            pnlLedger.Height = 296;
            dgvPartyDetails.Width = 817;
            dgvPartyDetails.Height = 236;
            dgvFromStation.Width = 350;
            dgvFromStation.Height = 250;
            dgvToStation.Width = 350;
            dgvToStation.Height = 250;
        }
        /// <summary>
        /// Lists transporter parties whose names start with the typed text and shows them with
        /// their ledger balance in the shared party grid.
        /// </summary>
        private void txtTransporter_TextChanged(object sender, EventArgs e)
        {
            // False marks the grid as opened for the transporter, so dgvPartyDetails_KeyPress
            // writes the picked name into txtTransporter.
            PartyActiveCheck = false;
            try
            {
                // Balance is (sales total + debit) minus (purchase total + credit), summed over
                // each party's ledger rows. The unnamed eighth column formats it with a side
                // label. For example, sums of 1000 + 200 against 300 + 100 give 800, shown as "800
                // Dr". A balance of -50 is negated and shown as "50 Cr", and zero also gets "Cr".
                // Doubling single quotes keeps a name such as O'Neil inside the LIKE literal, and
                // the trailing % matches names that start with the text.
                SQL = " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, " +
                    " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN " +
                    " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE " +
                    " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END " +
                    " from tPartyLedger " +
                    " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode " +
                    " Where Party IN(select Party from V_ParMas " +
                    " Where TptType='Party') and party like '" + txtTransporter.Text.Replace("'", "''") + "%' " +
                    " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile " +
                    " Order By Party ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                // When nothing matches, the panel is hidden and the grid keeps the rows it already
                // had.
                if (dt.Rows.Count > 0)
                {
                    // An empty row is added after the last party. With the grid Enter handling in
                    // dgvPartyDetails_KeyPress, which takes the row above the current one, this
                    // gives the last real party a row to land on.
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                {
                    pnlLedger.Visible = false;
                }
                // The column positions follow the SELECT list: 0 Party, 1 Place, 2 ConPerson, 3
                // numeric Balance, 4 ledger code, 5 Address, 6 Mobile, 7 the Dr/Cr text. Any
                // exception here, for example before the grid has columns, is swallowed by the
                // empty catch, and the grid is left as it was.
                dgvPartyDetails.Columns[0].Width = 451;
                dgvPartyDetails.Columns[1].Width = 115;
                // The numeric balance, ledger code, address and mobile columns are hidden but stay
                // in the row. dgvPartyDetails_RowEnter reads address and mobile from hidden cells
                // 5 and 6.
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Same lookup as the transporter search, but it lists parties whose TptType is 'Vehicle'
        /// or 'Self Vehicle'. The grid columns are laid out the same way.
        /// </summary>
        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {
            // True sends the next grid pick to txtVehicleNo. It also makes the pick load the
            // vehicle's type and size.
            PartyActiveCheck = true;
            try
            {
                SQL =  " Select Party, Place, ConPerson, ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance, PlLdgCode, Address, Mobile, "+
                    " CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN "+ 
                    " Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE "+ 
                    " Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END "+ 
                    " from tPartyLedger "+
                    " Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode "+
                    " Where Party IN(select Party from V_ParMas "+
                    " Where TptType IN ('Vehicle','Self Vehicle') ) and Party like '" + txtVehicleNo.Text.Replace("'", "''") + "%' "+
                    " Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile "+
                    " Order By Party ";

                DataTable dt = GeneralClass.SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    dt.Rows.InsertAt(dt.NewRow(), dt.Rows.Count);
                    pnlLedger.Visible = true;
                    dgvPartyDetails.DataSource = dt;
                }
                else
                    pnlLedger.Visible = false;
                dgvPartyDetails.Columns[0].Width = 451;
                dgvPartyDetails.Columns[1].Width = 115;
                dgvPartyDetails.Columns[3].Visible = false;
                dgvPartyDetails.Columns[4].Visible = false;
                dgvPartyDetails.Columns[5].Visible = false;
                dgvPartyDetails.Columns[6].Visible = false;
                dgvPartyDetails.Columns[7].HeaderText = "Balance";
                dgvPartyDetails.Columns[7].Width = 131;
                dgvPartyDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Each time the highlight moves, remembers the party's name and place and shows its
        /// address and mobile from the hidden columns. On the appended empty row the DBNull cells
        /// turn into empty strings.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                Pname = dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                Pplace = dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                lblLedgAddress.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                lblLedgMobile.Text = dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }
        /// <summary>
        /// When the box is blank, it is set to a space and then cleared. This raises TextChanged
        /// twice. The final empty text matches every transporter (LIKE '%'), so the full list opens
        /// as soon as the field gets focus.
        /// </summary>
        private void txtTransporter_Enter(object sender, EventArgs e)
        {
            if (txtTransporter.Text.Trim() == "")
            {
                txtTransporter.Text = " ";
                txtTransporter.Text = "";
            }
            else
            {
                // When the box already has a name, no search runs. Pname just takes that name.
                Pname = txtTransporter.Text;
            }
        }
        /// <summary>
        /// The Down arrow moves focus into the result grid so the user can pick with the keyboard.
        /// F2 opens the ledger form as a child of the same MDI parent, so a new party can be added
        /// without closing this booking.
        /// </summary>
        private void txtTransporter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger objfrmLedger = new frmLedger();
                objfrmLedger.MdiParent = this.MdiParent;
                objfrmLedger.Show();
            }
        }
        /// <summary>
        /// Same trick as txtTransporter_Enter. A blank box forces a search that lists every vehicle
        /// party.
        /// </summary>
        private void txtVehicleNo_Enter(object sender, EventArgs e)
        {
            if (txtVehicleNo.Text.Trim() == "")
            {
                txtVehicleNo.Text = " ";
                txtVehicleNo.Text = "";
            }
            else
            {
                // The flag is set here too, because no TextChanged search runs when the box
                // already holds text.
                Pname = txtVehicleNo.Text;
                PartyActiveCheck = true;
            }
        }
        private void txtVehicleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
                dgvPartyDetails.Focus();
            else if (e.KeyData == Keys.F2)
            {
                frmLedger objfrmLedger = new frmLedger();
                objfrmLedger.MdiParent = this.MdiParent;
                objfrmLedger.Show();
            }
        }
        /// <summary>
        /// Every amount Leave handler follows the same pattern. A blank field becomes "0.00" before
        /// the balance routine runs, because Convert.ToSingle("") throws a FormatException.
        /// </summary>
        private void txtGrossAmount_Leave(object sender, EventArgs e)
        {
            if (txtGrossAmount.Text.Trim() == "")
                txtGrossAmount.Text = "0.00";
            MakeBalanceTpt();
        }
        private void txtAdvanceRecvd_Leave(object sender, EventArgs e)
        {
            if (txtAdvanceRecvd.Text.Trim() == "")
                txtAdvanceRecvd.Text = "0.00";
            MakeBalanceTpt();
        }
        private void txtMamulPaid_Leave(object sender, EventArgs e)
        {
            if (txtMamulPaid.Text.Trim() == "")
                txtMamulPaid.Text = "0.00";
            MakeBalanceTpt();
        }
        /// <summary>
        /// The field it defaults is txtLoadingTpt, which is one of the loading inputs that
        /// MakeBalanceTpt adds to the transporter side.
        /// </summary>
        private void txtLabourTpt_Leave(object sender, EventArgs e)
        {
            if (txtLoadingTpt.Text.Trim() == "")
                txtLoadingTpt.Text = "0.00";
            MakeBalanceTpt();
        }
        /// <summary>
        /// Recomputes the vehicle balance first, then warns if freight is larger than the gross
        /// amount. For example, freight 12000 against gross 10000 shows the stop message, but the
        /// value stays and no save is blocked here.
        /// </summary>
        private void txtFreight_Leave(object sender, EventArgs e)
        {
            if (txtFreight.Text.Trim() == "")
                txtFreight.Text = "0.00";
            MakeBalanceVeh();
            // This comparison needs both txtFreight and txtGrossAmount to hold numbers. A blank
            // gross field would make Convert throw here.
            if (Convert.ToSingle(txtFreight.Text) > Convert.ToSingle(txtGrossAmount.Text))
                MessageBox.Show("Freight Amount Can't Greater Than Gross Amount", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        /// <summary>
        /// Recomputes the transporter's outstanding balance from the amount fields. Every field it
        /// reads must hold a number, while each Leave handler only defaults its own field. Balances
        /// use float arithmetic and are written without rounding.
        /// </summary>
        private void MakeBalanceTpt()
        {
            // The setting is compared as the exact string "False". In this branch, mamul paid is
            // deducted from the balance.
            if (GeneralClass.MamulShouldNotEffectInLedger == "False")
            {
                // Extra type index 0 adds the extra amount as a charge, and any other index
                // deducts it. For example, gross 10000, loading 200, unloading 100, entry tax 0
                // and extra 500 at index 0 total 10800. Advance received 3000, mamul 100, short 0,
                // bank advance 0 and TDS 100 total 3200, so the balance is 7600. At index 1 the
                // result is 10300 - 3700 = 6600.
                if (cbExtraTypeTPT.SelectedIndex == 0)
                    txtBalanceTpt.Text = ((Convert.ToSingle(txtGrossAmount.Text) +
                                            Convert.ToSingle(txtLoadingTpt.Text) +
                                            Convert.ToSingle(txtUnloadingTpt.Text) +
                                            Convert.ToSingle(txtEntryTaxTpt.Text) +
                                            Convert.ToSingle(txtExtraAmountTpt.Text)) -
                                            (Convert.ToSingle(txtAdvanceRecvd.Text) +
                                            Convert.ToSingle(txtMamulPaid.Text) +
                                            Convert.ToSingle(txtShortAmtTpt.Text) +
                                            Convert.ToSingle(txtAdvance.Text) +
                                            Convert.ToSingle(txtTdsTpt.Text))).ToString();
                else
                    txtBalanceTpt.Text = ((Convert.ToSingle(txtGrossAmount.Text) +
                                            Convert.ToSingle(txtLoadingTpt.Text) +
                                            Convert.ToSingle(txtUnloadingTpt.Text) +
                                            Convert.ToSingle(txtEntryTaxTpt.Text)) -
                                            (Convert.ToSingle(txtAdvanceRecvd.Text) +
                                            Convert.ToSingle(txtMamulPaid.Text) +
                                            Convert.ToSingle(txtExtraAmountTpt.Text) +
                                            Convert.ToSingle(txtShortAmtTpt.Text) +
                                            Convert.ToSingle(txtAdvance.Text) +
                                            Convert.ToSingle(txtTdsTpt.Text))).ToString();
            }
            else
            {
                // Any other setting value leaves mamul paid out of the balance. The same example
                // at index 0 becomes 10800 - 3100 = 7700.
                if (cbExtraTypeTPT.SelectedIndex == 0)
                    txtBalanceTpt.Text = ((Convert.ToSingle(txtGrossAmount.Text) +
                                            Convert.ToSingle(txtLoadingTpt.Text) +
                                            Convert.ToSingle(txtUnloadingTpt.Text) +
                                            Convert.ToSingle(txtEntryTaxTpt.Text) +
                                            Convert.ToSingle(txtExtraAmountTpt.Text)) -
                                            (Convert.ToSingle(txtAdvanceRecvd.Text) +
                                            Convert.ToSingle(txtShortAmtTpt.Text) +
                                            Convert.ToSingle(txtAdvance.Text) +
                                            Convert.ToSingle(txtTdsTpt.Text))).ToString();
                else
                    txtBalanceTpt.Text = ((Convert.ToSingle(txtGrossAmount.Text) +
                                              Convert.ToSingle(txtLoadingTpt.Text) +
                                              Convert.ToSingle(txtUnloadingTpt.Text) +
                                              Convert.ToSingle(txtEntryTaxTpt.Text)) -
                                              (Convert.ToSingle(txtAdvanceRecvd.Text) +
                                              Convert.ToSingle(txtExtraAmountTpt.Text) +
                                              Convert.ToSingle(txtShortAmtTpt.Text) +
                                              Convert.ToSingle(txtAdvance.Text) +
                                              Convert.ToSingle(txtTdsTpt.Text))).ToString();

                // Only in this branch is the net amount received filled in, as decimal and rounded
                // to 2 places. It is advance received plus bank advance, minus mamul and TDS. For
                // example, 3000 + 0 - (100 + 100) = 2800.
                txtNetRecvdTpt.Text = Math.Round(Convert.ToDecimal(txtAdvanceRecvd.Text) +
                                                 Convert.ToDecimal(txtAdvance.Text) -
                                                 (Convert.ToDecimal(txtMamulPaid.Text) +
                                                 Convert.ToDecimal(txtTdsTpt.Text)), 2).ToString();
            }
        }
        /// <summary>
        /// Recomputes the vehicle owner's balance. Here, extra type index 1 adds the extra amount,
        /// which is the opposite index from the transporter side. Commission mode index 0 is the
        /// "Cash" entry, as fillBookedEntry maps it.
        /// </summary>
        private void MakeBalanceVeh()
        {
            if (GeneralClass.MamulShouldNotEffectInLedger == "False")
            {
                // In the branch that counts mamul, commission is deducted from the balance only
                // for the non-cash mode, index 1. Cash commission is left out of the balance.
                if (cbCommMode.SelectedIndex == 1)
                {
                    // Example with mode 1 and extra index 1. Freight 8000, extra 300, loading 200,
                    // unloading 0 and entry tax 0 total 8500. Advance paid 2000, commission 250,
                    // mamul 100, short 0, behti 50, fuel 500 and TDS 80 total 2980, so the balance
                    // is 5520.
                    if (cbExtraTypeVeh.SelectedIndex == 1)
                        txtBalanceVeh.Text = ((Convert.ToSingle(txtExtraAmountVeh.Text) +
                                                Convert.ToSingle(txtFreight.Text) +
                                                Convert.ToSingle(txtLoadingVeh.Text) +
                                                Convert.ToSingle(txtUnloadingVeh.Text) +
                                                Convert.ToSingle(txtEntryTaxVeh.Text)) -
                                                (Convert.ToSingle(txtAdvancePaid.Text) +
                                                Convert.ToSingle(txtCommission.Text) +
                                                Convert.ToSingle(txtMamulRecvd.Text) +
                                                Convert.ToSingle(txtShortAmtVeh.Text) +
                                                Convert.ToSingle(txtBehtiCharge.Text) +
                                                Convert.ToSingle(txtFeul.Text) +
                                                Convert.ToSingle(txtTdsVeh.Text))).ToString();
                    else
                        txtBalanceVeh.Text = ((Convert.ToSingle(txtFreight.Text) +
                                             Convert.ToSingle(txtLoadingVeh.Text) +
                                             Convert.ToSingle(txtUnloadingVeh.Text) +
                                             Convert.ToSingle(txtEntryTaxVeh.Text)) -
                                          (Convert.ToSingle(txtAdvancePaid.Text) +
                                          Convert.ToSingle(txtExtraAmountVeh.Text) +
                                          Convert.ToSingle(txtCommission.Text) +
                                           Convert.ToSingle(txtMamulRecvd.Text) +
                                          Convert.ToSingle(txtShortAmtVeh.Text) +
                                          Convert.ToSingle(txtBehtiCharge.Text) +
                                          Convert.ToSingle(txtFeul.Text) +
                                          Convert.ToSingle(txtTdsVeh.Text))).ToString();
                }
                else
                {
                    // Cash commission mode: the same sums without commission. The example above
                    // would give 8500 - 2730 = 5770.
                    if (cbExtraTypeVeh.SelectedIndex == 1)
                        txtBalanceVeh.Text = ((Convert.ToSingle(txtExtraAmountVeh.Text) +
                                            Convert.ToSingle(txtFreight.Text) +
                                             Convert.ToSingle(txtLoadingVeh.Text) +
                                             Convert.ToSingle(txtUnloadingVeh.Text) +
                                             Convert.ToSingle(txtEntryTaxVeh.Text)) -
                                          (Convert.ToSingle(txtAdvancePaid.Text) +
                                          Convert.ToSingle(txtMamulRecvd.Text) +
                                          Convert.ToSingle(txtShortAmtVeh.Text) +
                                          Convert.ToSingle(txtBehtiCharge.Text) +
                                          Convert.ToSingle(txtFeul.Text) +
                                          Convert.ToSingle(txtTdsVeh.Text))).ToString();
                    else
                        txtBalanceVeh.Text = ((Convert.ToSingle(txtFreight.Text) +
                                             Convert.ToSingle(txtLoadingVeh.Text) +
                                             Convert.ToSingle(txtUnloadingVeh.Text) +
                                             Convert.ToSingle(txtEntryTaxVeh.Text)) -
                                          (Convert.ToSingle(txtExtraAmountVeh.Text) +
                                          Convert.ToSingle(txtAdvancePaid.Text) +
                                          Convert.ToSingle(txtMamulRecvd.Text) +
                                          Convert.ToSingle(txtShortAmtVeh.Text) +
                                          Convert.ToSingle(txtBehtiCharge.Text) +
                                          Convert.ToSingle(txtFeul.Text) +
                                          Convert.ToSingle(txtTdsVeh.Text))).ToString();
                }
            }
            else
            {
                // When mamul is kept out of the ledger, the balance deducts only advance paid and
                // short amount. Mamul, behti, fuel, TDS and commission move into the net paid
                // figure instead. In the example, 8500 - 2000 = 6500.
                if (cbExtraTypeVeh.SelectedIndex == 1)
                    txtBalanceVeh.Text = ((Convert.ToSingle(txtExtraAmountVeh.Text) +
                                        Convert.ToSingle(txtFreight.Text) +
                                        Convert.ToSingle(txtLoadingVeh.Text) +
                                        Convert.ToSingle(txtUnloadingVeh.Text) +
                                        Convert.ToSingle(txtEntryTaxVeh.Text)) -
                                      (Convert.ToSingle(txtAdvancePaid.Text) +
                                      Convert.ToSingle(txtShortAmtVeh.Text))).ToString();
                else
                    txtBalanceVeh.Text = ((Convert.ToSingle(txtFreight.Text) +
                                         Convert.ToSingle(txtLoadingVeh.Text) +
                                         Convert.ToSingle(txtUnloadingVeh.Text) +
                                         Convert.ToSingle(txtEntryTaxVeh.Text)) -
                                      (Convert.ToSingle(txtExtraAmountVeh.Text) +
                                      Convert.ToSingle(txtAdvancePaid.Text) +
                                      Convert.ToSingle(txtShortAmtVeh.Text))).ToString();

                // Net paid is advance paid minus the deductions, rounded to 2 places. Cash
                // commission is left out and non-cash commission is deducted. For example, 2000 -
                // (100 + 50 + 500 + 80) = 1270, or 1020 once 250 of commission is included.
                if (cbCommMode.SelectedIndex == 0)
                    txtNetPaidVeh.Text = Math.Round(Convert.ToDecimal(txtAdvancePaid.Text) -
                                                    (Convert.ToDecimal(txtMamulRecvd.Text) +
                                                    Convert.ToDecimal(txtBehtiCharge.Text) +
                                                    Convert.ToDecimal(txtFeul.Text) +
                                                    Convert.ToDecimal(txtTdsVeh.Text)), 2).ToString();
                else
                    txtNetPaidVeh.Text = Math.Round(Convert.ToDecimal(txtAdvancePaid.Text) -
                                                    (Convert.ToDecimal(txtMamulRecvd.Text) +
                                                    Convert.ToDecimal(txtBehtiCharge.Text) +
                                                    Convert.ToDecimal(txtFeul.Text) +
                                                    Convert.ToDecimal(txtCommission.Text) +
                                                    Convert.ToDecimal(txtTdsVeh.Text)), 2).ToString();
            }
        }
        /// <summary>
        /// Defaults the advance paid field to zero, then refreshes the vehicle balance and net
        /// paid.
        /// </summary>
        private void txtAdvancePaid_Leave(object sender, EventArgs e)
        {
            if (txtAdvancePaid.Text.Trim() == "")
                txtAdvancePaid.Text = "0.00";
            MakeBalanceVeh();
        }
        private void txtCommission_Leave(object sender, EventArgs e)
        {
            if (txtCommission.Text.Trim() == "")
                txtCommission.Text = "0.00";
            MakeBalanceVeh();
        }
        private void txtMamulRecvd_Leave(object sender, EventArgs e)
        {
            if (txtMamulRecvd.Text.Trim() == "")
                txtMamulRecvd.Text = "0.00";
            MakeBalanceVeh();
        }
        /// <summary>
        /// The field it defaults is txtLoadingVeh, which MakeBalanceVeh adds as a charge on the
        /// vehicle side.
        /// </summary>
        private void txtLabourVeh_Leave(object sender, EventArgs e)
        {
            if (txtLoadingVeh.Text.Trim() == "")
                txtLoadingVeh.Text = "0.00";
            MakeBalanceVeh();
        }
        #region KeyDown
        /// <summary>
        /// The Enter keypress moves focus along the date fields in entry order, from despatch to
        /// unloading.
        /// </summary>
        private void dtpDespatchDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpUnloading.Focus();
        }
        private void dtpReceivingDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                dtpReachDate.Focus();
        }
        /// <summary>
        /// From the delivery date, Enter goes to the vehicle vasuli field when it is shown.
        /// Otherwise it wraps back to the first tab and the consignor box, which starts the entry
        /// cycle again.
        /// </summary>
        private void dtpDeleveryDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (txtVasuliVeh.Visible)
                {
                    txtVasuliVeh.Focus();
                }
                else
                {
                    tabControl1.SelectedIndex = 0;
                    cbConsignor.Focus();
                }
            }
        }
        /// <summary>
        /// Enter moves focus to the type box, and the space bar clears the broker selection,
        /// because -1 deselects every item.
        /// </summary>
        private void cbBroker_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                cbType.Focus();
            }
            else if (e.KeyChar == ' ')
                cbBroker.SelectedIndex = -1;
        }
        /// <summary>
        /// Loads the booking whose number was typed once focus leaves the box. Any failure while
        /// filling, such as a broker or TDS code not found by First() or a date or amount that will
        /// not convert, is shown as a warning instead of ending the form.
        /// </summary>
        private void cbBookingNo_Leave(object sender, EventArgs e)
        {
            try
            {
                fillBookedEntry(cbBookingNo.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Loads one booking, scoped to the current company and financial-year code, into every
        /// control. Most values are read by column position, so the column order of V_TptBooking is
        /// a contract this method depends on. A null number is treated as an empty string, and when
        /// no row matches, only the "No Booking Found" message appears.
        /// </summary>
        public void fillBookedEntry(string BKNo)
        {
            StatusCheck = true;
            // Locks the booking number box so the loaded entry cannot be switched by editing the
            // number. StatusCheck records that a saved booking is on screen.
            cbBookingNo.Enabled = false;
            // Removing and then re-adding the POD tab makes sure it appears exactly once, as the
            // last page, whether or not it was already shown.
            tabControl1.TabPages.Remove(tbPgPOD);
            tabControl1.TabPages.Add(tbPgPOD);

            // Both combos start from their first item before the query. On a match they are
            // overwritten with the row's consignor and consignee text.
            cbConsignor.SelectedIndex = 0;
            cbConsignee.SelectedIndex = 0;
            
            SQL = " Select * from V_TptBooking where BookingNo='" + (BKNo ?? "").Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
            DataTable dt = SelectionQuery(SQL);
            if (dt.Rows.Count > 0)
            {
                cbBookingNo.Text = dt.Rows[0][0].ToString();
                dtpBookingDate.Value = Convert.ToDateTime(dt.Rows[0][1]);
                txtGRNo.Text = dt.Rows[0][2].ToString();
                dtpGRDate.Value = Convert.ToDateTime(dt.Rows[0][3]);
                txtTransporter.Text = dt.Rows[0][4].ToString();
                txtFromStation.Text = dt.Rows[0][5].ToString();
                dgvFromStation.Visible = false;
                // The To Station comes from column 55, not from a position next to From Station,
                // and both station grids are hidden so no picker stays open.
                txtToStation.Text = dt.Rows[0][55].ToString();
                dgvToStation.Visible = false;
                txtGrossAmount.Text = dt.Rows[0][6].ToString();
                txtAdvanceRecvd.Text = dt.Rows[0][7].ToString();
                txtMamulPaid.Text = dt.Rows[0][8].ToString();
                txtLoadingTpt.Text = dt.Rows[0][9].ToString();
                txtRemarksTpt.Text = dt.Rows[0][10].ToString();
                txtVehicleNo.Text = dt.Rows[0][54].ToString();
                txtFreight.Text = dt.Rows[0][11].ToString();
                txtAdvancePaid.Text = dt.Rows[0][12].ToString();
                txtCommission.Text = dt.Rows[0][13].ToString();
                // A trimmed mode of exactly "Cash" maps to index 0, and every other value maps to
                // index 1. The balance routines rely on this mapping. The same rule sets the
                // advance-received type below.
                if (dt.Rows[0][14].ToString().Trim().CompareTo("Cash") == 0)
                    cbCommMode.SelectedIndex = 0;
                else
                    cbCommMode.SelectedIndex = 1;

                txtMamulRecvd.Text = dt.Rows[0][15].ToString();
                txtLoadingVeh.Text = dt.Rows[0][16].ToString();
                // A blank broker code leaves the broker box unchanged. Otherwise the code must
                // exist in dtBrokers, or First() throws.
                if (dt.Rows[0][17].ToString() != "")
                    cbBroker.Text = (from d in dtBrokers.AsEnumerable()
                                     where d["LdgCode"].ToString() == dt.Rows[0][17].ToString()
                                     select d["Party"].ToString()).First();
                dtpReachDate.Value = Convert.ToDateTime(dt.Rows[0]["ReachDate"]);
                DateTime ReceiveDate = Convert.ToDateTime(dt.Rows[0]["ReceivingDate"]);
                // A receiving date of 01/01/1900 marks a booking that has not been received yet,
                // so the picker is left unchecked. The dates are compared as dd/MM/yyyy text,
                // which ignores the time of day. Because day and month are both 1, parsing the
                // literal gives the same date in any culture.
                if (Convert.ToDateTime(dt.Rows[0]["ReceivingDate"]).ToString("dd/MM/yyyy").CompareTo(Convert.ToDateTime("01/01/1900").ToString("dd/MM/yyyy")) == 0)
                {
                    dtpReceivingDate.Checked = false;
                }
                else
                {
                    // Once a booking is received, the date is fixed: its checkbox is hidden and
                    // pay mode and type are locked.
                    dtpReceivingDate.Checked = true;
                    dtpReceivingDate.ShowCheckBox = false;
                    dtpReceivingDate.Value = ReceiveDate;
                    cbPayMode.Enabled = false;
                    cbType.Enabled = false;
                }
                dtpDeleveryDate.Value = Convert.ToDateTime(dt.Rows[0][22]);
                txtRemarksVeh.Text = dt.Rows[0][23].ToString();
                txtParticulars.Text = dt.Rows[0][24].ToString();
                txtNoOfCase.Text = dt.Rows[0][25].ToString();
                txtWeight.Text = dt.Rows[0][26].ToString();
                cbPayMode.Text = dt.Rows[0][27].ToString();
                txtBillNo.Text = dt.Rows[0][28].ToString();
                dtpBillDate.Value = Convert.ToDateTime(dt.Rows[0][29]);
                if (dt.Rows[0][30].ToString().Trim().CompareTo("Cash") == 0)
                    cbAdvRecvType.SelectedIndex = 0;
                else
                    cbAdvRecvType.SelectedIndex = 1;
                txtExtraDaysTpt.Text = dt.Rows[0][31].ToString();
                txtExtraRateTpt.Text = dt.Rows[0][32].ToString();
                txtExtraAmountTpt.Text = dt.Rows[0][33].ToString();
                cbExtraTypeTPT.Text = dt.Rows[0][34].ToString();
                txtShortAmtTpt.Text = dt.Rows[0][35].ToString();
                txtExtraDaysVeh.Text = dt.Rows[0][36].ToString();
                txtExtraRateVeh.Text = dt.Rows[0][37].ToString();
                txtExtraAmountVeh.Text = dt.Rows[0][38].ToString();
                cbExtraTypeVeh.Text = dt.Rows[0][39].ToString();
                txtShortAmtVeh.Text = dt.Rows[0][40].ToString();
                txtLHCNo.Text = dt.Rows[0][41].ToString();
                txtSize.Text = dt.Rows[0][44].ToString();
                cbBillingOn.Text = dt.Rows[0][45].ToString();
                txtLoadingSlipNo.Text = dt.Rows[0][47].ToString();
                txtLoadingSlipSno.Text = dt.Rows[0][48].ToString();
                txtEntryTaxTpt.Text = dt.Rows[0][49].ToString();
                txtBehtiCharge.Text = dt.Rows[0][50].ToString();
                txtEntryTaxVeh.Text = dt.Rows[0][51].ToString();
                dtpUnloading.Value = Convert.ToDateTime(dt.Rows[0][52]);
                cbConsignor.Text = dt.Rows[0][57].ToString();
                cbConsignee.Text = dt.Rows[0][56].ToString();
                cbUnit.Text = dt.Rows[0][58].ToString();
                txtVasuliTpt.Text = dt.Rows[0][59].ToString();
                txtVasuliVeh.Text = dt.Rows[0][60].ToString();
                cbVasuliMode.Text = dt.Rows[0][61].ToString();
                txtOrderNo.Text = dt.Rows[0][72].ToString();
                txtEGPNo.Text = dt.Rows[0][73].ToString();
                txtUnloadingTpt.Text = dt.Rows[0][74].ToString();
                txtUnloadingVeh.Text = dt.Rows[0][75].ToString();
                cbDeleveryMode.Text = dt.Rows[0][76].ToString();
                txtFeul.Text = dt.Rows[0]["FeulVeh"].ToString();
                txtAdvance.Text = dt.Rows[0]["AdvanceBankTpt"].ToString();
                // The cash or bank ledger name is looked up from the stored ledger code with a
                // separate query.
                cbCashBank.Text = GeneralClass.FindCode("Select Party from mLedger Where LdgCode='" + dt.Rows[0]["AdvanceBankLdgCodeTpt"].ToString().Replace("'", "''") + "'", "mLedger");
                txtChequeNo.Text = dt.Rows[0]["AdvanceBankChequeNoTpt"].ToString();
                // The cheque date is set only when the stored value has text. Otherwise the picker
                // keeps its previous date.
                if (dt.Rows[0]["AdvanceBankChequeDateTpt"].ToString() != "" && dt.Rows[0]["AdvanceBankChequeDateTpt"] != null)
                    dtpCheque.Value = Convert.ToDateTime(dt.Rows[0]["AdvanceBankChequeDateTpt"]);
                txtTdsTpt.Text = dt.Rows[0]["TdsTpt"].ToString();
                // The TDS ledger combo is shown only when the TDS amount is above zero. Its name
                // is resolved from dtLedgMasAll and must be found there, or First() throws. The
                // stored TDS value must convert to a decimal.
                if (Convert.ToDecimal(txtTdsTpt.Text) > 0)
                {
                    if (dt.Rows[0]["TdsTptCode"].ToString() != "" && dt.Rows[0]["TdsTptCode"] != null)
                    {
                        cbTdsTpt.Text = (from d in dtLedgMasAll.AsEnumerable()
                                         where d["LdgCode"].ToString() == dt.Rows[0]["TdsTptCode"].ToString()
                                         select d["Party"].ToString()).First();
                    }
                    cbTdsTpt.Visible = true;
                }
                txtTdsVeh.Text = dt.Rows[0]["TdsVeh"].ToString();
                if (Convert.ToDecimal(txtTdsVeh.Text) > 0)
                {
                    if (dt.Rows[0]["TdsVehCode"].ToString() != "" && dt.Rows[0]["TdsVehCode"] != null)
                    {
                        cbTdsVeh.Text = (from d in dtLedgMasAll.AsEnumerable()
                                         where d["LdgCode"].ToString() == dt.Rows[0]["TdsVehCode"].ToString()
                                         select d["Party"].ToString()).First();
                    }
                    cbTdsVeh.Visible = true;
                }
                // Closes any open party pop-up and locks the advance-received type for the loaded
                // booking.
                pnlLedger.Visible = false;
                cbAdvRecvType.Enabled = false;
                // Both balances are recomputed here because setting Text in code never raises the
                // Leave handlers. This has to run after every amount field has been filled.
                MakeBalanceTpt();
                MakeBalanceVeh();
                // A loaded booking always shows the extra-charge and short-amount fields with
                // their labels, on both the transporter and vehicle sides.
                txtExtraAmountTpt.Visible = true;
                txtExtraAmountVeh.Visible = true;
                txtExtraDaysTpt.Visible = true;
                txtExtraDaysVeh.Visible = true;
                txtExtraRateTpt.Visible = true;
                txtExtraRateVeh.Visible = true;
                txtShortAmtTpt.Visible = true;
                txtShortAmtVeh.Visible = true;
                cbExtraTypeTPT.Visible = true;
                cbExtraTypeVeh.Visible = true;
                lblExtraAmtTpt.Visible = true;
                lblExtraAmtVeh.Visible = true;
                lblExtraDays.Visible = true;
                lblExtraDaysVeh.Visible = true;
                lblX.Visible = true;
                lblXVeh.Visible = true;
                lblShortAmtTpt.Visible = true;
                lblShortAmtVeh.Visible = true;
            }
            else
                MessageBox.Show("No Booking Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
        /// <summary>
        /// Any key pressed in the party grid takes the party from the row above the current one.
        /// This fits Enter having already moved the highlight down a row. On the first row the
        /// index is -1, so the lookup throws and the empty catch ignores the key.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // The flag set by the text-change or Enter handler decides which box gets the name
                // and where focus goes next: gross amount for a transporter, freight for a
                // vehicle.
                if (!PartyActiveCheck)
                {
                    int rowindex = dgvPartyDetails.CurrentRow.Index - 1;
                    Pname = dgvPartyDetails.Rows[rowindex].Cells[0].Value.ToString();
                    txtTransporter.Text = Pname;
                    pnlLedger.Visible = false;
                    txtGrossAmount.Focus();
                }
                else
                {
                    int rowindex = dgvPartyDetails.CurrentRow.Index - 1;
                    Pname = dgvPartyDetails.Rows[rowindex].Cells[0].Value.ToString();
                    txtVehicleNo.Text = Pname;
                    pnlLedger.Visible = false;
                    txtFreight.Focus();
                    // For a vehicle pick, it also fills vehicle type and size from that party's
                    // mLedger row, matched by exact name. If no row matches, both boxes keep their
                    // current text.
                    SQL = " Select VehType,VehSize from mLedger Where Party='" + txtVehicleNo.Text.Replace("'", "''") + "' ";
                    DataTable dt = SelectionQuery(SQL);
                    if(dt.Rows.Count>0)
                    {
                        txtVehType.Text = dt.Rows[0][0].ToString();
                        txtSize.Text = dt.Rows[0][1].ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        /// <summary>
        /// A blank case count becomes the integer "0", not "0.00" like the amount fields.
        /// </summary>
        private void txtNoOfCase_Leave(object sender, EventArgs e)
        {
            if (txtNoOfCase.Text.Trim() == "")
                txtNoOfCase.Text = "0";
        }
        #endregion
    }
}
