/*
 * Runs the keyboard-driven lookups on a challan entry form. Typing in the L.R. box or the vehicle
 * box runs a prefix-match query, shows the hits in a popup grid, and Enter in that grid copies the
 * chosen row back into the text box and the PrdName or Vname field before moving focus along a
 * fixed field order. The L.R. lookup picks its source table by company subtype and entry type,
 * hides L.R. numbers already listed in dgv1, and, when StatusCheck is set, also merges in the rows
 * already saved on the current challan. Choosing a vehicle reads that ledger's TDS type to show or
 * hide the TDS controls. fillSeries works out the next challan number and serial, fillGrid lists
 * the year's challans with cancelled ones in red, and key filters keep the freight and advance
 * boxes numeric.
 */
namespace DRATAVIO
{
    using CrystalDecisions.CrystalReports.Engine;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class frmTptDocketChallan : Form, ICommon
    {
        /// <summary>
        /// Rebuilds the L.R. popup on every text change. Each query escapes quotes by doubling
        /// them, so an L.R. typed as O'12 is searched as O''12 and matches the stored O'12.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Any exception ends the method with no message, leaving the popup grid however far it
            // had been built.
            try
            {
                // All three queries alias their columns to the same fourteen names in the same
                // order: date, L.R. no., consignee, destination, delivery mode, pay mode, cases,
                // charged weight, unit, billing on, grand total, consignor, actual weight and
                // booking no. The copy loop below reads by position 0 to 13, so a new query must
                // keep this order.
                if (GeneralClass.CompSubType == "Logistics")
                {
                    // Entry type index 0 reads booking dockets, and any other index reads
                    // tptVehBookingSelf.
                    if (this.cbEntryType.SelectedIndex == 0)
                    {
                        // Lists only dockets not yet on a challan (DocChallan=0) for this company,
                        // dated on or before the challan date, whose L.R. number starts with the
                        // typed text. The date is sent as yyyy-MM-dd.
                        this.SQL = " Select DocLrDate, DocLrNo, mLedger.Party as Consignee, District as Destination, DocDeleveryMode, DocPayMode, DocNoOfCase, DocChargedWeight, Unit, DocBillingOn, DocGrandTotal, consingee1.ConName as Consignor, DocActualWeight,  DocBookingNo as BookingNo From tptBookingDocket join mLedger on tptBookingDocket.DocConsignee=mLedger.LdgCode  Left join mConsignee as consingee1 on tptBookingDocket.DocConsignor=consingee1.ConCode join mDistrict on  tptBookingDocket.DocToStn=mDistrict.DstCode join mUnit on tptBookingDocket.DocUntCode=mUnit.UntCode  Where DocLrNo like '" + this.txtProduct.Text.Replace("'", "''") + "%' and DocChallan=0 and tptBookingDocket.CompId='" + GeneralClass.CompID + "'  and DocLrDate <= '" + this.dtpChallanDate.Value.ToString("yyyy-MM-dd") + "' Order by Destination ";
                    }
                    else
                    {
                        // Self-vehicle bookings fill the shared shape from their own columns.
                        // Grand total is VehFreight+VehDetention+VehLabour, so 1000, 200 and 50
                        // show as 1250. Unit repeats the delivery mode, consignor and consignee
                        // both come from the same ledger party, and actual weight repeats charged
                        // weight.
                        this.SQL = " Select VehBookingDdate as DocLrDate, VehGrNo as DocLrNo, mLedger.Party as Consignee, District as Destination,  VehDeleveryMode as DocDeleveryMode, VehPayMode as DocPayMode, VehNoOfCase as DocNoOfCase, VehChargedWeight as DocChargedWeight,  VehDeleveryMode as Unit, VehBillingOn as DocBillingOn, VehFreight+VehDetention+VehLabour AS DocGrandTotal,  mLedger.Party as Consignor, VehChargedWeight as DocActualWeight, VehBookingNo as BookingNo From tptVehBookingSelf  Join mLedger on tptVehBookingSelf.VehParty=mLedger.LdgCode  Join mDistrict on  tptVehBookingSelf.VehToStn=mDistrict.DstCode  Where VehGrNo like '" + this.txtProduct.Text.Replace("'", "''") + "%' and VehChallan=0 and tptVehBookingSelf.CompId='" + GeneralClass.CompID + "'    and VehBookingDdate <= '" + this.dtpChallanDate.Value.ToString("yyyy-MM-dd") + "' Order by Destination ";
                    }
                }
                else
                {
                    // This branch has no challan-date limit, and its consignee join is a left
                    // join, so a booking with no matching consignee still appears with an empty
                    // name.
                    this.SQL = " Select LRDate as DocLrDate, LRNo as DocLrNo, mConsignee.ConName as Consignee, District as Destination, DeleveryMode as DocDeleveryMode, PayMode as DocPayMode,  NoOfCase as DocNoOfCase, Weight as DocChargedWeight, Unit, BillingOn as DocBillingOn, GrossAmount as DocGrandTotal, consignee1.ConName as Consignor,  Weight as DocActualWeight, BookingNo From tptBookingRegister left join mConsignee on tptBookingRegister.Consignee=mConsignee.ConCode  Left join mConsignee as consignee1 on tptBookingRegister.Consignor=consignee1.ConCode  Join mDistrict on tptBookingRegister.ToStation=mDistrict.DstCode join mUnit on tptBookingRegister.UntCode=mUnit.UntCode  Where LRNo like '" + this.txtProduct.Text.Replace("'", "''") + "%' and ChallanDone=0 and tptBookingRegister.CompID='" + GeneralClass.CompID + "'  Order By Destination ";
                }
                this.dtProducts = GeneralClass.SelectionQuery(this.SQL);
                // StatusCheck adds the L.R.s already saved under the challan number in
                // txtChallanNo. The DocChallan=0 filter above excludes those rows. This query
                // always reads tptBookingDocket and ignores the typed prefix.
                if (this.StatusCheck)
                {
                    this.SQL = " Select DocLrDate, DocLrNo, mLedger.Party as Consignee, mDistrict.District as Destination, DocDeleveryMode, DocPayMode, DocNoOfCase,  DocChargedWeight, Unit, DocBillingOn, DocGrandTotal, Consignor.ConName as Consignor, DocActualWeight, DocBookingNo as BookingNo from tptDocChallanDetails  Join tptBookingDocket on tptDocChallanDetails.tSchLrNo=tptBookingDocket.DocLrNo Join mLedger on tptBookingDocket.DocConsignee=mLedger.LdgCode  Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode Join mUnit on tptBookingDocket.DocUntCode=mUnit.UntCode  Left join mConsignee as Consignor on tptBookingDocket.DocConsignor=Consignor.ConCode  Where tSchChallanNo='" + this.txtChallanNo.Text.Replace("'", "''") + "'  and tptDocChallanDetails.CompId='" + GeneralClass.CompID + "' ";
                    this.dtProducts.Merge(GeneralClass.SelectionQuery(this.SQL));
                }
                // A blank row is appended to dtProducts. The copy loop stops at Count - 1, so the
                // blank row itself is never copied.
                if (this.dtProducts.Rows.Count > 0)
                {
                    DataRow row = this.dtProducts.NewRow();
                    this.dtProducts.Rows.InsertAt(row, this.dtProducts.Rows.Count);
                    this.dgvProductDetails.Visible = true;
                    // Rebuilds the 14 columns and clears any earlier rows before the new list is
                    // written.
                    this.GridSettingProduct();
                    // After each later Add the values are written at index RowCount - 2, so where
                    // they land depends on this extra first row. The grid's Enter handler reads
                    // the row above the current one, which matches this offset.
                    this.dgvProductDetails.Rows.Add();
                    for (int i = 0; i < (this.dtProducts.Rows.Count - 1); i++)
                    {
                        // flag marks an L.R. already entered in dgv1. The scan compares cell 2 of
                        // each dgv1 row except its last with column 1 (L.R. no.) of the fetched
                        // row, and only unmatched L.R.s are shown.
                        bool flag = false;
                        for (int j = 0; j < (this.dgv1.Rows.Count - 1); j++)
                        {
                            if (this.dtProducts.Rows[i][1].ToString().CompareTo(this.dgv1.Rows[j].Cells[2].Value.ToString()) == 0)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            this.dgvProductDetails.Rows.Add();
                            // Dates show as dd/MM/yyyy, so 5 March 2024 appears as 05/03/2024. The
                            // other thirteen cells are copied by position as text.
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[0].Value = Convert.ToDateTime(this.dtProducts.Rows[i][0]).ToString("dd/MM/yyyy");
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[1].Value = this.dtProducts.Rows[i][1].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[2].Value = this.dtProducts.Rows[i][2].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[3].Value = this.dtProducts.Rows[i][3].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[4].Value = this.dtProducts.Rows[i][4].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[5].Value = this.dtProducts.Rows[i][5].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[6].Value = this.dtProducts.Rows[i][6].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[7].Value = this.dtProducts.Rows[i][7].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[8].Value = this.dtProducts.Rows[i][8].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[9].Value = this.dtProducts.Rows[i][9].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[10].Value = this.dtProducts.Rows[i][10].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[11].Value = this.dtProducts.Rows[i][11].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[12].Value = this.dtProducts.Rows[i][12].ToString();
                            this.dgvProductDetails.Rows[this.dgvProductDetails.RowCount - 2].Cells[13].Value = this.dtProducts.Rows[i][13].ToString();
                        }
                    }
                }
                else
                {
                    // No hits hides the popup. GridSettingProduct is not called in this case, so
                    // the layout below applies to the columns left from the previous build.
                    this.dgvProductDetails.Visible = false;
                }
                // Widths and headers are set again after the rows are filled. Column 13 (booking
                // no.) is not touched here and stays hidden from GridSettingProduct.
                this.dgvProductDetails.Columns[0].Width = 90;
                this.dgvProductDetails.Columns[0].HeaderText = "GR Date";
                this.dgvProductDetails.Columns[1].Width = 100;
                this.dgvProductDetails.Columns[1].HeaderText = "GR/LR No";
                this.dgvProductDetails.Columns[2].Width = 150;
                this.dgvProductDetails.Columns[2].HeaderText = "Consignee";
                this.dgvProductDetails.Columns[3].Width = 150;
                this.dgvProductDetails.Columns[3].HeaderText = "Destination";
                this.dgvProductDetails.Columns[4].Width = 90;
                this.dgvProductDetails.Columns[4].HeaderText = "Delv.Mode";
                this.dgvProductDetails.Columns[5].Width = 90;
                this.dgvProductDetails.Columns[5].HeaderText = "Pay Mode";
                this.dgvProductDetails.Columns[6].Width = 50;
                this.dgvProductDetails.Columns[6].HeaderText = "Case";
                this.dgvProductDetails.Columns[7].Width = 70;
                this.dgvProductDetails.Columns[7].HeaderText = "Weight";
                this.dgvProductDetails.Columns[8].Width = 50;
                this.dgvProductDetails.Columns[8].HeaderText = "Unit";
                this.dgvProductDetails.Columns[9].Width = 90;
                this.dgvProductDetails.Columns[9].HeaderText = "Billing On";
                this.dgvProductDetails.Columns[10].Width = 90;
                this.dgvProductDetails.Columns[10].HeaderText = "Grand Total";
                this.dgvProductDetails.Columns[11].Width = 150;
                this.dgvProductDetails.Columns[11].HeaderText = "Consignor";
                this.dgvProductDetails.Columns[12].Width = 100;
                this.dgvProductDetails.Columns[12].HeaderText = "Actual Wt.";
                this.dgvProductDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvProductDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvProductDetails.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.dgvProductDetails.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Defines the popup columns in the order the lookup queries alias them. Column 13 carries
        /// the booking number hidden.
        /// </summary>
        private void GridSettingProduct()
        {
            this.dgvProductDetails.Columns.Clear();
            this.dgvProductDetails.Rows.Clear();
            this.dgvProductDetails.Columns.Add("GrDate", "GR Date");
            this.dgvProductDetails.Columns.Add("GrNo", "GR/LR No");
            this.dgvProductDetails.Columns.Add("Consignee", "Consignee");
            this.dgvProductDetails.Columns.Add("Destination", "Destination");
            this.dgvProductDetails.Columns.Add("DelvMode", "Delv.Mode");
            this.dgvProductDetails.Columns.Add("PayMode", "Pay Mode");
            this.dgvProductDetails.Columns.Add("Case", "Case");
            this.dgvProductDetails.Columns.Add("Weight", "Weight");
            this.dgvProductDetails.Columns.Add("Unit", "Unit");
            this.dgvProductDetails.Columns.Add("BillOn", "Billing On");
            this.dgvProductDetails.Columns.Add("GrandTotal", "Grand Total");
            this.dgvProductDetails.Columns.Add("Consignor", "Consignor");
            this.dgvProductDetails.Columns.Add("ActWt", "Actual Wt.");
            this.dgvProductDetails.Columns.Add("BookingNo", "Booking No.");
            this.dgvProductDetails.Columns[0].Width = 90;
            this.dgvProductDetails.Columns[1].Width = 100;
            this.dgvProductDetails.Columns[2].Width = 150;
            this.dgvProductDetails.Columns[3].Width = 150;
            this.dgvProductDetails.Columns[4].Width = 90;
            this.dgvProductDetails.Columns[5].Width = 90;
            this.dgvProductDetails.Columns[6].Width = 50;
            this.dgvProductDetails.Columns[7].Width = 70;
            this.dgvProductDetails.Columns[8].Width = 50;
            this.dgvProductDetails.Columns[9].Width = 90;
            this.dgvProductDetails.Columns[10].Width = 90;
            this.dgvProductDetails.Columns[11].Width = 150;
            this.dgvProductDetails.Columns[12].Width = 100;
            this.dgvProductDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvProductDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvProductDetails.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvProductDetails.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvProductDetails.Columns[13].Visible = false;
        }

        /// <summary>
        /// When the box is blank, setting a space and then empty text fires TextChanged twice. The
        /// last query runs with an empty prefix, and LIKE '%' lists every pending L.R. as soon as
        /// the box gets focus.
        /// </summary>
        private void txtProduct_Enter(object sender, EventArgs e)
        {
            if (this.txtProduct.Text.Trim() == "")
            {
                this.txtProduct.Text = " ";
                this.txtProduct.Text = "";
            }
        }

        /// <summary>
        /// Down moves focus into the popup so a row can be picked with the arrow keys. Escape hides
        /// the popup without changing PrdName.
        /// </summary>
        private void txtProduct_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                this.dgvProductDetails.Focus();
            }
            else if (e.KeyData == Keys.Escape)
            {
                this.dgvProductDetails.Visible = false;
            }
        }

        /// <summary>
        /// Enter replaces the typed text with PrdName. Only the grid's Enter handler sets PrdName,
        /// so typing an L.R. without picking one leaves the box with the last pick or empty.
        /// Setting Text fires TextChanged and runs the lookup again.
        /// </summary>
        private void txtProduct_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtProduct.Text = this.PrdName;
                this.txtAmount.Focus();
                // Focus has already moved to txtAmount. An empty result pulls it back here after
                // the warning.
                if (this.txtProduct.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any L.R.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtProduct.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps Pname and Pplace in step with the highlighted party row. Cell 5 fills the address
        /// label and cell 6 the mobile label, and the details box gets three lines: address, then
        /// place and cell 2, then mobile number.
        /// </summary>
        private void dgvPartyDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.Pname = this.dgvPartyDetails.Rows[e.RowIndex].Cells[0].Value.ToString();
                this.Pplace = this.dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value.ToString();
                this.lblLedgAddress.Text = this.dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value.ToString();
                this.lblLedgMobile.Text = this.dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value.ToString();
                this.rtbPartyDetails.Text = "";
                this.rtbPartyDetails.Text = this.rtbPartyDetails.Text + this.dgvPartyDetails.Rows[e.RowIndex].Cells[5].Value + "\n";
                this.rtbPartyDetails.Text = this.rtbPartyDetails.Text + this.dgvPartyDetails.Rows[e.RowIndex].Cells[1].Value + " ," + this.dgvPartyDetails.Rows[e.RowIndex].Cells[2].Value + "\n";
                this.rtbPartyDetails.Text = this.rtbPartyDetails.Text + "Mobile No. : " + this.dgvPartyDetails.Rows[e.RowIndex].Cells[6].Value + "\n";
            }
        }

        /// <summary>
        /// Commits the highlighted party: the name goes to Pname and txtParty, the ledger panel
        /// closes, and focus moves to the challan date, the next field in the Enter chain.
        /// </summary>
        private void dgvPartyDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // This runs only on Enter. Index minus one assumes the current row has
                // already moved down past the chosen row.
                int index = this.dgvPartyDetails.CurrentRow.Index - 1;
                this.Pname = this.dgvPartyDetails.Rows[index].Cells[0].Value.ToString();
                this.txtParty.Text = this.Pname;
                this.pnlLedger.Visible = false;
                this.dtpChallanDate.Focus();
            }
        }

        /// <summary>
        /// Enter on the challan date moves to the vehicle box.
        /// </summary>
        private void dtpChallanDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtVehicleNo.Focus();
            }
        }

        private void dgvProductDetails_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Enter commits the row above the current row, the same offset the party and vehicle grids
        /// use. It copies the L.R. number (cell 1) into PrdName and the grand total (cell 10) into
        /// txtAmount. An exception, such as reading row -1 when the current row is 0, is swallowed
        /// and the popup stays open.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                try
                {
                    int num = this.dgvProductDetails.CurrentRow.Index;
                    // RowIndexNo keeps the grid's current index, not num - 1, the row actually
                    // read.
                    this.RowIndexNo = num;
                    this.PrdName = this.dgvProductDetails.Rows[num - 1].Cells[1].Value.ToString();
                    this.txtAmount.Text = this.dgvProductDetails.Rows[num - 1].Cells[10].Value.ToString();
                    // Setting the text fires TextChanged, which rebuilds the popup, and the next
                    // line hides it again.
                    this.txtProduct.Text = this.PrdName;
                    this.dgvProductDetails.Visible = false;
                    this.txtAmount.Focus();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Same blank-then-empty trick as the L.R. box, so the vehicle list opens with every
        /// vehicle party on entry.
        /// </summary>
        private void txtVehicleNo_Enter(object sender, EventArgs e)
        {
            if (this.txtVehicleNo.Text.Trim() == "")
            {
                this.txtVehicleNo.Text = " ";
                this.txtVehicleNo.Text = "";
            }
        }

        /// <summary>
        /// F2 opens frmLedger as a modeless child of the same MDI parent. This form keeps running,
        /// and its vehicle list refreshes only on the next text change.
        /// </summary>
        private void txtVehicleNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Down)
            {
                this.dgvVehicle.Focus();
            }
            else if (e.KeyData == Keys.F2)
            {
                frmLedger ledgerForm = new frmLedger();
                ledgerForm.MdiParent = base.MdiParent;
                ledgerForm.Show();
            }
        }

        /// <summary>
        /// Enter replaces the text with Vname, which follows the highlighted vehicle row. An empty
        /// Vname warns and keeps focus here. Otherwise the panel closes, and focus goes to freight
        /// when that box is enabled, or else to the L.R. box.
        /// </summary>
        private void txtVehicleNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtVehicleNo.Text = this.Vname;
                if (this.txtVehicleNo.Text.Trim() == "")
                {
                    MessageBox.Show("You Have Not Selected Any Vehicle", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.txtVehicleNo.Focus();
                }
                else
                {
                    this.pnlVehicle.Visible = false;
                    if (this.txtFreightVeh.Enabled)
                    {
                        this.txtFreightVeh.Focus();
                    }
                    else
                    {
                        this.txtProduct.Focus();
                    }
                    // Reads TdsType for the ledger whose Party equals the box text. "Not
                    // Applicable" hides the TDS label, combo and amount. Any other value shows
                    // them, with the label reading "TDS : " and the type.
                    string str = GeneralClass.FindCode(" Select TdsType from mLedger Where Party='" + this.txtVehicleNo.Text.Replace("'", "''") + "' ", "mLedger");
                    if (str.Trim().Equals("Not Applicable"))
                    {
                        this.lblTds.Visible = false;
                        this.cbTDS.Visible = false;
                        this.txtTDS.Visible = false;
                    }
                    else
                    {
                        this.lblTds.Visible = true;
                        this.lblTds.Text = "TDS : " + str;
                        this.cbTDS.Visible = true;
                        this.txtTDS.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Lists vehicle parties whose TptType is Vehicle or Self Vehicle and whose name starts
        /// with the typed text. Balance is (sum PLsTotal + sum PLDebit) − (sum PLpTotal + sum
        /// PLCredit). The unnamed eighth column shows it as text: (500+100) − (200+50) = 350 gives
        /// "350 Dr", and −120 gives "120 Cr". Zero falls to the ELSE branch as "0 Cr".
        /// </summary>
        private void txtVehicleNo_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the exact string "False" skips the company filter on tPartyLedger, so
                // balances then sum ledger rows from every company. Any other value adds the
                // CompId filter.
                if (GeneralClass.JointMastersReqrd == "False")
                {
                    this.SQL = " Select Party,Place,ConPerson,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Vehicle','Self Vehicle')) and Party Like '" + this.txtVehicleNo.Text.Replace("'", "''") + "%' Group By Party, Place, ConPerson, PLLdgCode, Address, Mobile ";
                }
                else
                {
                    this.SQL = " Select Party,Place,ConPerson,((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Balance,PlLdgCode, Address,Mobile,  CASE WHEN ((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) >0 THEN  Cast(((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Dr' ELSE  Cast(-((sum(PLsTotal)+sum(PLDebit))-(sum(PLpTotal)+sum(PLCredit))) as Varchar) + ' Cr' END  from tPartyLedger  Join V_ParMas on tPartyLedger.PLLdgCode=V_ParMas.LdgCode Where Party IN(select Party from V_ParMas  Where TptType IN ('Vehicle','Self Vehicle')) and party like '" + this.txtVehicleNo.Text.Replace("'", "''") + "%' and tPartyLedger.CompId='" + GeneralClass.CompID + "'  Group by Party, Place, ConPerson, PLLdgCode, Address, Mobile ";
                }
                DataTable table = GeneralClass.SelectionQuery(this.SQL);
                // A blank row is appended before binding. With no hits the panel hides and
                // dgvVehicle keeps its previous DataSource.
                if (table.Rows.Count > 0)
                {
                    DataRow row = table.NewRow();
                    table.Rows.InsertAt(row, table.Rows.Count);
                    this.pnlVehicle.Visible = true;
                    this.dgvVehicle.DataSource = table;
                }
                else
                {
                    this.pnlVehicle.Visible = false;
                }
                // Column order follows the query: 0 Party, 1 Place, 2 ConPerson, 3 numeric
                // Balance, 4 PlLdgCode, 5 Address, 6 Mobile, 7 Dr/Cr text. Columns 4 to 6 are
                // hidden but still read by dgvVehicle_RowEnter. Column 7 is shown as Balance in
                // place of the hidden numeric column 3.
                this.dgvVehicle.Columns[0].Width = 451;
                this.dgvVehicle.Columns[1].Width = 115;
                this.dgvVehicle.Columns[3].Visible = false;
                this.dgvVehicle.Columns[4].Visible = false;
                this.dgvVehicle.Columns[5].Visible = false;
                this.dgvVehicle.Columns[6].Visible = false;
                this.dgvVehicle.Columns[7].HeaderText = "Balance";
                this.dgvVehicle.Columns[7].Width = 131;
                this.dgvVehicle.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enter in the grid commits the row above the current one, then repeats the focus and TDS
        /// steps of txtVehicleNo_KeyPress. Both copies must change together.
        /// </summary>
        private void dgvVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                int index = this.dgvVehicle.CurrentRow.Index - 1;
                this.Vname = this.dgvVehicle.Rows[index].Cells[0].Value.ToString();
                this.txtVehicleNo.Text = this.Vname;
                this.pnlVehicle.Visible = false;
                if (this.txtFreightVeh.Enabled)
                {
                    this.txtFreightVeh.Focus();
                }
                else
                {
                    this.txtProduct.Focus();
                }
                string str = GeneralClass.FindCode(" Select TdsType from mLedger Where Party='" + this.txtVehicleNo.Text.Replace("'", "''") + "' ", "mLedger");
                if (str.Trim().Equals("Not Applicable"))
                {
                    this.lblTds.Visible = false;
                    this.cbTDS.Visible = false;
                    this.txtTDS.Visible = false;
                }
                else
                {
                    this.lblTds.Visible = true;
                    this.lblTds.Text = "TDS : " + str;
                    this.cbTDS.Visible = true;
                    this.txtTDS.Visible = true;
                }
            }
        }

        /// <summary>
        /// Keeps Vname, Vcode (cell 4, the ledger code) and the address and mobile labels in step
        /// with the highlighted vehicle row, so Enter in the text box can commit it.
        /// </summary>
        private void dgvVehicle_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                this.Vname = this.dgvVehicle.Rows[e.RowIndex].Cells[0].Value.ToString();
                this.Vcode = this.dgvVehicle.Rows[e.RowIndex].Cells[4].Value.ToString();
                this.lblAddressVeh.Text = this.dgvVehicle.Rows[e.RowIndex].Cells[5].Value.ToString();
                this.lblMobileVeh.Text = this.dgvVehicle.Rows[e.RowIndex].Cells[6].Value.ToString();
            }
        }

        /// <summary>
        /// Enter moves to door delivery charges if that box is visible, else other charges if
        /// visible, else product remarks.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (this.txtDoorDelvCharges.Visible)
                {
                    this.txtDoorDelvCharges.Focus();
                }
                else if (this.txtOtherCharges.Visible)
                {
                    this.txtOtherCharges.Focus();
                }
                else
                {
                    this.txtProdRemarks.Focus();
                }
            }
        }

        /// <summary>
        /// Works out the next challan number. The first query reads the series format (Prefix,
        /// Suffix, Digit, Starting, Preview) for 'Tpt Challan (Docket)' in this company and
        /// financial year. The second takes max(tSchSno)+1 from the saved challans. Any failure,
        /// such as a missing series row or a non-numeric Starting, shows a "Check Series" message.
        /// </summary>
        private void fillSeries()
        {
            try
            {
                this.SQL = " Select Prefix, Suffix, Digit, Starting, Preview from mSeries where type='Tpt Challan (Docket)' and  CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable table = GeneralClass.SelectionQuery(this.SQL);
                this.SQL = " Select max(tSchSno)+1 as maxid from tptDocChallan Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' ";
                DataTable table2 = GeneralClass.SelectionQuery(this.SQL);
                // MAX over no rows returns NULL, so the year's first challan uses the series'
                // Starting value. Starting 1 gives serial 1, and with serials up to 41 already
                // saved the result is 42.
                if (table2.Rows[0][0] is DBNull)
                {
                    string str = GeneralClass.FindCode("Select starting from mSeries where Type='Tpt Challan (Docket)' and CompId='" + GeneralClass.CompID + "'  and FnYrCode='" + GeneralClass.FnYrCode + "' ", "mSeries");
                    table2.Rows[0][0] = Convert.ToInt32(str);
                }
                if (table2.Rows[0][0] is DBNull)
                {
                    if (table2.Rows.Count > 0)
                    {
                        this.txtChallanNo.Text = table2.Rows[0][4].ToString();
                        this.txtSno.Text = table2.Rows[0][0].ToString();
                    }
                }
                else
                {
                    // makeSeries gets Prefix, Suffix and Digit as text plus the serial as an int
                    // and returns the display number. txtSno keeps the plain serial.
                    this.txtChallanNo.Text = GeneralClass.makeSeries(table.Rows[0][0].ToString(), table.Rows[0][1].ToString(), table.Rows[0][2].ToString(), Convert.ToInt32(table2.Rows[0][0]));
                    this.txtSno.Text = table2.Rows[0][0].ToString();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Check Series \n" + exception.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Clears the entered L.R. rows in dgv1, then lists this company's challans for the
        /// financial year, ordered by tSchChallanNo descending. In branch transfer mode tSchLdgCode
        /// is joined to Company.CompId, and the party shows as cName - cShortName in place of a
        /// ledger party. Both modes show the vehicle's PrintAs.
        /// </summary>
        private void fillGrid()
        {
            this.dgv1.Rows.Clear();
            if (!this.TptChallanInBranchTransferModeLocal)
            {
                this.SQL = " Select tSchChallanNo, tSchChallanDate, tSchGrandTotal, mLedger.Party, V_ParMas.PrintAs, tSchFreightVeh, tSchTotalCase, tSchTotalWeight, tSchRemarks, tSchCancel  from tptDocChallan join mLedger on tptDocChallan.tSchLdgCode=mLedger.LdgCode join V_ParMas on tptDocChallan.tSchVehCode=V_ParMas.LdgCode  Where tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' order by tSchChallanNo desc ";
            }
            else
            {
                this.SQL = " Select tSchChallanNo, tSchChallanDate, tSchGrandTotal, cName +' - '+ cShortName as Party, V_ParMas.PrintAs, tSchFreightVeh, tSchTotalCase, tSchTotalWeight, tSchRemarks, tSchCancel  from tptDocChallan join Company on tptDocChallan.tSchLdgCode=Company.CompId Join V_ParMas on tptDocChallan.tSchVehCode=V_ParMas.LdgCode  Where tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' order by tSchChallanNo desc ";
            }
            this.dgvList.DataSource = GeneralClass.SelectionQuery(this.SQL);
            this.dgvList.Columns[0].HeaderText = "Challan No.";
            this.dgvList.Columns[0].Width = 80;
            this.dgvList.Columns[1].HeaderText = "Chal. Date";
            this.dgvList.Columns[1].Width = 85;
            this.dgvList.Columns[2].HeaderText = "Amount";
            this.dgvList.Columns[2].Width = 80;
            this.dgvList.Columns[3].HeaderText = "Party";
            this.dgvList.Columns[3].Width = 250;
            this.dgvList.Columns[4].HeaderText = "Vehicle ";
            this.dgvList.Columns[4].Width = 200;
            this.dgvList.Columns[5].HeaderText = "Freight";
            this.dgvList.Columns[5].Width = 100;
            this.dgvList.Columns[6].HeaderText = "Total Case";
            this.dgvList.Columns[6].Width = 110;
            this.dgvList.Columns[7].HeaderText = "Total Weight";
            this.dgvList.Columns[7].Width = 110;
            this.dgvList.Columns[8].HeaderText = "Remarks";
            this.dgvList.Columns[8].Width = 100;
            // Column 9 holds the tSchCancel flag. It is hidden but drives the row colouring below.
            this.dgvList.Columns[9].Visible = false;
            this.dgvList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Cancelled challans get a red background and white text.
            for (int i = 0; i < this.dgvList.RowCount; i++)
            {
                if (Convert.ToBoolean(this.dgvList.Rows[i].Cells[9].Value))
                {
                    this.dgvList.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    this.dgvList.Rows[i].DefaultCellStyle.ForeColor = Color.White;
                }
            }
        }

        /// <summary>
        /// Shared Leave handler: a box left blank or holding only spaces is set to "0".
        /// </summary>
        private void txt_Leave(object sender, EventArgs e)
        {
            TextBox box = sender as TextBox;
            box.Name = (sender as TextBox).Name;
            box.Text = (sender as TextBox).Text;
            if (box.Text.Trim() == "")
            {
                box.Text = "0";
            }
        }

        /// <summary>
        /// Enter on the road permit number moves to the loading slip number.
        /// </summary>
        private void txtRoadPermitNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtLoadingSlipNo.Focus();
            }
        }

        /// <summary>
        /// Enter moves to the advance box. Keys other than control characters, digits and '.' are
        /// dropped, and a second '.' is dropped once the text has one, so "12.5" cannot become
        /// "12.5.". Enter and Backspace are control characters and pass through.
        /// </summary>
        private void txtFreightVeh_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.txtAdvInCashOnly.Focus();
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same digit-and-single-dot filter as the freight box. Enter moves to the cash/bank combo.
        /// </summary>
        private void txtAdvancePaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                this.cbCashBank.Focus();
            }
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
            {
                e.Handled = true;
            }
            if ((e.KeyChar == '.') && ((sender as TextBox).Text.IndexOf('.') > -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Double-clicking a listed challan opens it through ChallanOpen, using the challan number
        /// in column 0 of the current row.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ChallanOpen(this.dgvList.CurrentRow.Cells[0].Value.ToString());
        }
    }
}
