/*
 * Builds the detail grid of the sale bill and keeps its totals up to date. LrRowAdd and
 * LrRowModify choose one of three queries by entry type and company subtype, and read the first
 * row matching the booking number in PrdNameAsBookingNo. They merge that row with the values typed
 * into the entry controls, work out the line amount from the billing basis, and re-add the grid
 * rows into txtTotalAmount. Double-clicking a grid row copies it back into either the inline entry
 * controls or the manual-billing controls, stores its index in rowno and sets EditingRow;
 * LrRowModify writes back to rowno and clears EditingRow. MakeGrandTotal turns the total,
 * deductions, other charges, tax and TDS into the grand total, and the Leave and KeyPress handlers
 * keep the numeric fields non-empty with at most two decimals.
 */
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
namespace DRATAVIO
{
    public partial class frmSaleBill : Form, ICommon
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null value gives an empty string, so the WHERE clauses below then
        /// compare against ''.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /* TAKE TXT INTO INDIVIDUAL VARIABLE WHICH IS TO BE INSERTED INTO DETAIL DATAGRIDVIEW */
        private void LrRowAdd()
        {
            {
                // Running sum of every committed grid row. It is rebuilt from scratch on each
                // call, not added to the old txtTotalAmount.
                double AmtSum = 0;
                /* DETAILS ACCORDING TO GR SELECTED */
                if (cbEntryType.Text.Trim().Equals("General"))
                {
                    // For the General entry type the source view depends on the company subtype.
                    // Logistics companies read docket data, all others read the plain LR view.
                    if (GeneralClass.CompSubType != "Logistics")
                    {
                        // The column order here is what the positional indexes below rely on: 1
                        // date, 2 destination, 3 vehicle or print name, 4 weight, 6 case count, 9
                        // ledger or vehicle code, 10 district code, 12 to 14 dates.
                        SQL = " Select LRNo, LRDate, District, PrintAs, Weight, Size, NoOfCase, "
                        + "(LabourTpt+UnloadingTpt) as Labour, GrossAmount, VehCode, DstCode, "
                        + " BillingOn,DeliveryDate,ReachDate,UnloadingDate, AdvanceRecv as Advance, BookingNo "
                        + " from V_tptLRdetail Where BookingNo='" + SqlValue(PrdNameAsBookingNo) + "' and  V_tptLRdetail.CompId='" + SqlValue(GeneralClass.CompID) + "' ";
                    }
                    else
                    {
                        // Aliases keep the docket columns in the same positions as the General
                        // query, so the same Rows[0][n] indexes work for either source.
                        SQL = " Select LRNo, LRDate, Destination, Vehicle, DocChargedWeight, "
                        + " DocPartyBillNo, DocNoOfCase, DocRate, DocGrandTotal, LdgCode, DstCode, "
                        + " DocBillingOn, DocDeleveryDate, DocArrivalDate, DocUnloadingDate, DocAdvParty as Advance, DocBookingNo as BookingNo "
                        + " from V_tptLRdetailDocket  Where DocBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' and V_tptLRdetailDocket.CompId='" + SqlValue(GeneralClass.CompID) + "' ";
                    }
                }
                else if (cbEntryType.Text.Trim().Equals("VehBookSelf"))
                {
                    // Self vehicle bookings are shaped through aliases into the docket column
                    // layout. Both DocRate and DocGrandTotal hold freight plus detention plus
                    // labour minus both advances, and Advance repeats that advance sum. The rows
                    // are also filtered by the party in CodeParty.
                    SQL = " Select VehGrNo as LRNo, VehBookingDdate as LRDate, District as Destination, mLedger.Party as Vehicle, VehChargedWeight as DocChargedWeight, "
                    + " VehPartyBillNo as DocPartyBillNo, VehNoOfCase as DocNoOfCase, (VehFreight+VehDetention+VehLabour-(VehAdvance+VehAdvanceCashOnly)) as DocRate, "
                    + " (VehFreight+VehDetention+VehLabour-(VehAdvance+VehAdvanceCashOnly)) as DocGrandTotal, "
                    + " LdgCode, mDistrict.DstCode, VehBillingOn as DocBillingOn, VehExpectDelivery as DocDeleveryDate, VehArrivalDate as DocArrivalDate, "
                    + " VehUnLoadingDate as DocUnloadingDate, (VehAdvance+VehAdvanceCashOnly) as Advance, VehBookingNo as BookingNo from tptVehBookingSelf "
                    + " Join mLedger on tptVehBookingSelf.VehVehicleNo=mLedger.LdgCode "
                    + " Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode Where VehBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' " +
                   " and  tptVehBookingSelf.CompId='" + SqlValue(GeneralClass.CompID) + "' and tptVehBookingSelf.VehParty='" + SqlValue(CodeParty) + "' ";
                }
                else   // For Purchase LR
                {
                    // Purchase LRs come from tptPurchaseDetail with the vehicle name taken from
                    // mLedger and the district from mDistrict. They are aliased into the same
                    // column positions and filtered by booking number, company and party.
                    SQL = " Select ThrGrNo as LRNo, ThrGrDate as LRDate, District as Destination, VehLedger.Party as Vehicle, "
                    + " ThrChargedWeight as DocChargedWeight, "
                    + " ThrPartyBillNo as DocPartyBillNo, ThrNoOfCase as DocNoOfCase, ThrRate as DocRate, ThrFreight as DocGrandTotal, "
                    + " LdgCode, mDistrict.DstCode, "
                    + " ThrBillingOn as DocBillingOn, ThrExpectDelivery as DocDeleveryDate, "
                    + " ThrArrivalDate as DocArrivalDate, ThrUnloadingDate as DocUnloadingDate, "
                    + " ThrAdvance as Advance, ThrDocBookingNo as BookingNo "
                    + " from tptPurchaseDetail "
                    + " Join mLedger as VehLedger on tptPurchaseDetail.ThrVehicle=VehLedger.LdgCode "
                    + " Join mDistrict on tptPurchaseDetail.ThrToStn=mDistrict.DstCode Where ThrDocBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' "
                    + " and   tptPurchaseDetail.CompId='" + SqlValue(GeneralClass.CompID) + "' and tptPurchaseDetail.ThrParty='" + SqlValue(CodeParty) + "' ";
                }
                // Only the first returned row is used from here on. If nothing matches, Rows[0]
                // throws before any grid cell is filled, although the blank row added next already
                // exists by then.
                DataTable dtPurchaseDetail = SelectionQuery(SQL);
                // rno is the index of the next free row, and this appended row is the one filled
                // below. It is advanced only after the total has been recomputed.
                dgv1.Rows.Add();
                // Column 0 holds the 1-based serial number, so the row at index 2 shows "3".
                dgv1.Rows[rno].Cells[0].Value = ((rno + 1).ToString());
                dgv1.Rows[rno].Cells[1].Value = Convert.ToDateTime(dtPurchaseDetail.Rows[0][1]).ToString("dd/MM/yyyy");
                dgv1.Rows[rno].Cells[2].Value = (this.txtProduct.Text);
                dgv1.Rows[rno].Cells[3].Value = dtPurchaseDetail.Rows[0][3].ToString();
                dgv1.Rows[rno].Cells[4].Value = dtPurchaseDetail.Rows[0][2].ToString();
                dgv1.Rows[rno].Cells[5].Value = dtPurchaseDetail.Rows[0][6].ToString();
                dgv1.Rows[rno].Cells[6].Value = (this.txtWeight.Text);
                dgv1.Rows[rno].Cells[7].Value = (this.txtRate.Text);
                dgv1.Rows[rno].Cells[8].Value = (this.txtLabour.Text);
                dgv1.Rows[rno].Cells[9].Value = (this.txtExtra.Text);
                dgv1.Rows[rno].Cells[10].Value = (this.txtDetentionAmount.Text);
                // The billing basis decides both the weight shown in column 6 and the amount in
                // column 11. Fix uses the charged weight from the query and bills the rate as a
                // flat amount, so rate 1500 gives 1500.
                if ((this.cbBillingOn.Text.Trim().CompareTo("Fix") == 0))
                {
                    dgv1.Rows[rno].Cells[6].Value = dtPurchaseDetail.Rows[0][4].ToString();
                    dgv1.Rows[rno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtRate.Text), 2));
                }
                else if ((this.cbBillingOn.Text.Trim().CompareTo("Size") == 0))
                {
                    // Size billing on a non-Logistics company bills the flat rate and leaves
                    // column 6 as the typed weight.
                    if (GeneralClass.CompSubType != "Logistics")
                        dgv1.Rows[rno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtRate.Text), 2));
                    else
                    {
                        // For Logistics companies the docket type of the booking decides the
                        // formula. FindCode looks it up by booking number and company.
                        string dType = GeneralClass.FindCode("Select DocType from tptBookingDocket Where DocBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' and CompId='" + SqlValue(GeneralClass.CompID) + "' ", "tptBookingDocket");
                        // A Full docket is billed at the flat rate. Any other docket type
                        // multiplies the typed weight by the rate, so 12.5 × 40 gives 500. In both
                        // cases column 6 shows the charged weight from the query.
                        if (dType.CompareTo("Full") == 0)
                        {
                            dgv1.Rows[rno].Cells[6].Value = dtPurchaseDetail.Rows[0][4].ToString();
                            dgv1.Rows[rno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtRate.Text), 2));
                        }
                        else
                        {
                            dgv1.Rows[rno].Cells[6].Value = dtPurchaseDetail.Rows[0][4].ToString();
                            dgv1.Rows[rno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtWeight.Text) * Convert.ToSingle(this.txtRate.Text), 2));
                        }
                    }
                }
                else
                    dgv1.Rows[rno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtWeight.Text) * Convert.ToSingle(this.txtRate.Text), 2));
                // Columns 12 and 13 keep the ledger or vehicle code and the district code from
                // query positions 9 and 10.
                dgv1.Rows[rno].Cells[12].Value = dtPurchaseDetail.Rows[0][9].ToString();
                dgv1.Rows[rno].Cells[13].Value = dtPurchaseDetail.Rows[0][10].ToString();
                dgv1.Rows[rno].Cells[14].Value = (cbBillingOn.Text);
                // The three dates are reformatted as dd/MM/yyyy text, and the double-click handler
                // later parses column 1 back from that text.
                dgv1.Rows[rno].Cells[15].Value = Convert.ToDateTime(dtPurchaseDetail.Rows[0][12]).ToString("dd/MM/yyyy");
                dgv1.Rows[rno].Cells[16].Value = Convert.ToDateTime(dtPurchaseDetail.Rows[0][13]).ToString("dd/MM/yyyy");
                dgv1.Rows[rno].Cells[17].Value = Convert.ToDateTime(dtPurchaseDetail.Rows[0][14]).ToString("dd/MM/yyyy");
                dgv1.Rows[rno].Cells[18].Value = (txtDetentionDays.Text);
                dgv1.Rows[rno].Cells[19].Value = (txtRemarks.Text);
                dgv1.Rows[rno].Cells[20].Value = (txtGRCharges.Text);
                dgv1.Rows[rno].Cells[21].Value = (txtDoorDelvChargs.Text);
                dgv1.Rows[rno].Cells["DcOther"].Value = (txtOther.Text);
                dgv1.Rows[rno].Cells["DcOther2"].Value = (txtOther2.Text);
                // The advance is stored as the raw database value, not as a string, unlike the
                // other query-sourced cells.
                dgv1.Rows[rno].Cells["DcAdvance"].Value = (dtPurchaseDetail.Rows[0]["Advance"]);
                dgv1.Rows[rno].Cells["DcEntryType"].Value = (cbEntryType.Text);
                dgv1.Rows[rno].Cells["DcBookingNo"].Value = dtPurchaseDetail.Rows[0]["BookingNo"].ToString();
                // The loop stops at Count - 2, so the last grid row is left out. With 4 rows, rows
                // 0 to 2 are summed. Each row adds amount, labour, extra, detention, GR charges,
                // door delivery and both other charges, each converted to float.
                for (int i = 0, loopTo = dgv1.Rows.Count - 1 - 1; i <= loopTo; i++)
                {
                    AmtSum += Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[9].Value);
                    AmtSum += Convert.ToSingle(dgv1.Rows[i].Cells[10].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[20].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[21].Value);
                    AmtSum += Convert.ToSingle(dgv1.Rows[i].Cells["DcOther"].Value) + Convert.ToSingle(dgv1.Rows[i].Cells["DcOther2"].Value);
                }

                // The line total is written as unrounded text, and MakeGrandTotal later reads it
                // back with Convert.ToDecimal.
                txtTotalAmount.Text = AmtSum.ToString();
                // rno advances only after a successful fill, so a failed lookup above leaves it
                // pointing at the same index.
                this.rno += 1;
                // Approximate number of fully visible rows, less one. With a grid 200 pixels high
                // and rows 22 high this is 200/22 - 1 = 8.
                int VisibleRowIndex = dgv1.Height / dgv1.Rows[0].Height - 1;
                // While the visible window plus that count still falls short of the row count, the
                // view scrolls two rows down. Otherwise it jumps back to the top.
                if ((this.dgv1.FirstDisplayedScrollingRowIndex + VisibleRowIndex) < this.dgv1.Rows.Count)
                    dgv1.FirstDisplayedScrollingRowIndex = (dgv1.FirstDisplayedScrollingRowIndex + 2);
                else
                    dgv1.FirstDisplayedScrollingRowIndex = (0);
            }
        }

        /// <summary>
        /// Rewrites the grid row at rowno, which dgv1_DoubleClick set along with the restored entry
        /// type and booking number. It runs the same queries and billing-basis rules as LrRowAdd,
        /// but it leaves column 0 and the serial numbering alone.
        /// </summary>
        private void LrRowModify()
        {
            {
                double AmtSum = 0;
                if (cbEntryType.Text.Trim().Equals("General"))
                {
                    if (GeneralClass.CompSubType != "Logistics")
                    {
                        SQL = " Select LRNo, LRDate, District, PrintAs, Weight, Size, NoOfCase, "
                        + "(LabourTpt+UnloadingTpt) as Labour, GrossAmount, VehCode, DstCode, "
                        + " BillingOn, DeliveryDate, ReachDate, UnloadingDate, AdvanceRecv as Advance, BookingNo "
                        + " from V_tptLRdetail Where BookingNo='" + SqlValue(PrdNameAsBookingNo) + "' and  V_tptLRdetail.CompId='" + SqlValue(GeneralClass.CompID) + "' ";
                    }
                    else
                    {
                        SQL = " Select LRNo, LRDate, Destination, Vehicle, DocChargedWeight, "
                        + " DocPartyBillNo, DocNoOfCase, DocRate, DocGrandTotal, LdgCode, DstCode, "
                        + " DocBillingOn, DocDeleveryDate, DocArrivalDate, DocUnloadingDate, DocAdvParty as Advance, DocBookingNo as BookingNo "
                        + " from V_tptLRdetailDocket  Where DocBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' and V_tptLRdetailDocket.CompId='" + SqlValue(GeneralClass.CompID) + "' ";
                    }
                }
                else if (cbEntryType.Text.Trim().Equals("VehBookSelf"))  // VehBookSelf GR
                {
                    SQL = " Select VehGrNo as LRNo, VehBookingDdate as LRDate, District as Destination, mLedger.Party as Vehicle, VehChargedWeight as DocChargedWeight, "
                    + " VehPartyBillNo as DocPartyBillNo, VehNoOfCase as DocNoOfCase, (VehFreight+VehDetention+VehLabour-(VehAdvance+VehAdvanceCashOnly)) as DocRate, "
                    + " (VehFreight+VehDetention+VehLabour-(VehAdvance+VehAdvanceCashOnly)) as DocGrandTotal, "
                    + " LdgCode, mDistrict.DstCode, VehBillingOn as DocBillingOn, VehExpectDelivery as DocDeleveryDate, VehArrivalDate as DocArrivalDate, "
                    + " VehUnLoadingDate as DocUnloadingDate, (VehAdvance+VehAdvanceCashOnly) as Advance, VehBookingNo as BookingNo from tptVehBookingSelf "
                    + " Join mLedger on tptVehBookingSelf.VehVehicleNo=mLedger.LdgCode "
                    + " Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode Where VehBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' " +
                   " and  tptVehBookingSelf.CompId='" + SqlValue(GeneralClass.CompID) + "' and tptVehBookingSelf.VehParty='" + SqlValue(CodeParty) + "' ";
                }
                else
                {
                    SQL = " Select ThrGrNo as LRNo, ThrGrDate as LRDate, District as Destination, VehLedger.Party as Vehicle, "
                    + " ThrChargedWeight as DocChargedWeight, "
                    + " ThrPartyBillNo as DocPartyBillNo, ThrNoOfCase as DocNoOfCase, ThrRate as DocRate, ThrFreight as DocGrandTotal, "
                    + " LdgCode, mDistrict.DstCode, "
                    + " ThrBillingOn as DocBillingOn, ThrExpectDelivery as DocDeleveryDate, "
                    + " ThrArrivalDate as DocArrivalDate, ThrUnloadingDate as DocUnloadingDate, "
                    + " ThrAdvance as Advance, ThrDocBookingNo as BookingNo "
                    + " from tptPurchaseDetail "
                    + " Join mLedger as VehLedger on tptPurchaseDetail.ThrVehicle=VehLedger.LdgCode "
                    + " Join mDistrict on tptPurchaseDetail.ThrToStn=mDistrict.DstCode Where ThrDocBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' "
                    + " and   tptPurchaseDetail.CompId='" + SqlValue(GeneralClass.CompID) + "' and tptPurchaseDetail.ThrParty='" + SqlValue(CodeParty) + "' ";
                }
                DataTable dtLrDetail = SelectionQuery(SQL);
                // The row is overwritten in place, so the new values replace the old ones in every
                // column except the serial number.
                dgv1.Rows[rowno].Cells[1].Value = Convert.ToDateTime(dtLrDetail.Rows[0][1]).ToString("dd/MM/yyyy");
                dgv1.Rows[rowno].Cells[2].Value = (this.txtProduct.Text);
                dgv1.Rows[rowno].Cells[3].Value = dtLrDetail.Rows[0][3].ToString();
                dgv1.Rows[rowno].Cells[4].Value = dtLrDetail.Rows[0][2].ToString();
                dgv1.Rows[rowno].Cells[5].Value = dtLrDetail.Rows[0][6].ToString();
                dgv1.Rows[rowno].Cells[6].Value = (this.txtWeight.Text);
                dgv1.Rows[rowno].Cells[7].Value = (this.txtRate.Text);
                dgv1.Rows[rowno].Cells[8].Value = (this.txtLabour.Text);
                dgv1.Rows[rowno].Cells[9].Value = (this.txtExtra.Text);
                dgv1.Rows[rowno].Cells[10].Value = (this.txtDetentionAmount.Text);
                if ((this.cbBillingOn.Text.Trim().CompareTo("Fix") == 0))
                {
                    dgv1.Rows[rowno].Cells[6].Value = dtLrDetail.Rows[0][4].ToString();
                    dgv1.Rows[rowno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtRate.Text), 2));
                }
                else if ((this.cbBillingOn.Text.Trim().CompareTo("Size") == 0))
                {
                    if (GeneralClass.CompSubType != "Logistics")
                        dgv1.Rows[rowno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtRate.Text), 2));
                    else
                    {
                        // Unlike LrRowAdd, the docket type here is looked up by DocLrNo against
                        // the text in txtProduct, not by booking number.
                        string dType = GeneralClass.FindCode("Select DocType from tptBookingDocket Where DocLrNo='" + SqlValue(txtProduct.Text) + "' and CompId='" + SqlValue(GeneralClass.CompID) + "' ", "tptBookingDocket");
                        if (dType.CompareTo("Full") == 0)
                        {
                            dgv1.Rows[rowno].Cells[6].Value = dtLrDetail.Rows[0][4].ToString();
                            dgv1.Rows[rowno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtRate.Text), 2));
                        }
                        else
                        {
                            dgv1.Rows[rowno].Cells[6].Value = dtLrDetail.Rows[0][4].ToString();
                            dgv1.Rows[rowno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtWeight.Text) * Convert.ToSingle(this.txtRate.Text), 2));
                        }
                    }
                }
                else
                    dgv1.Rows[rowno].Cells[11].Value = (System.Math.Round(Convert.ToSingle(this.txtWeight.Text) * Convert.ToSingle(this.txtRate.Text), 2));
                dgv1.Rows[rowno].Cells[12].Value = dtLrDetail.Rows[0][9].ToString();
                dgv1.Rows[rowno].Cells[13].Value = dtLrDetail.Rows[0][10].ToString();
                dgv1.Rows[rowno].Cells[14].Value = (cbBillingOn.Text);
                dgv1.Rows[rowno].Cells[15].Value = Convert.ToDateTime(dtLrDetail.Rows[0][12]).ToString("dd/MM/yyyy");
                dgv1.Rows[rowno].Cells[16].Value = Convert.ToDateTime(dtLrDetail.Rows[0][13]).ToString("dd/MM/yyyy");
                dgv1.Rows[rowno].Cells[17].Value = Convert.ToDateTime(dtLrDetail.Rows[0][14]).ToString("dd/MM/yyyy");
                dgv1.Rows[rowno].Cells[18].Value = (txtDetentionDays.Text);
                dgv1.Rows[rowno].Cells[19].Value = (txtRemarks.Text);
                dgv1.Rows[rowno].Cells[20].Value = (txtGRCharges.Text);
                dgv1.Rows[rowno].Cells[21].Value = (txtDoorDelvChargs.Text);
                dgv1.Rows[rowno].Cells["DcOther"].Value = (txtOther.Text);
                dgv1.Rows[rowno].Cells["DcOther2"].Value = (txtOther2.Text);
                dgv1.Rows[rowno].Cells["DcAdvance"].Value = (dtLrDetail.Rows[0]["Advance"]);
                dgv1.Rows[rowno].Cells["DcEntryType"].Value = (cbEntryType.Text);
                dgv1.Rows[rowno].Cells["DcBookingNo"].Value = dtLrDetail.Rows[0]["BookingNo"].ToString();
                // The total is recomputed over the same row range as in LrRowAdd, so an edited
                // amount replaces the old one instead of adding to it.
                for (int i = 0, loopTo = dgv1.Rows.Count - 1 - 1; i <= loopTo; i++)
                {
                    AmtSum += Convert.ToSingle(dgv1.Rows[i].Cells[11].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[8].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[9].Value);
                    AmtSum += Convert.ToSingle(dgv1.Rows[i].Cells[10].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[20].Value) + Convert.ToSingle(dgv1.Rows[i].Cells[21].Value);
                    AmtSum += Convert.ToSingle(dgv1.Rows[i].Cells["DcOther"].Value) + Convert.ToSingle(dgv1.Rows[i].Cells["DcOther2"].Value);
                }

                txtTotalAmount.Text = (AmtSum.ToString());
                // Clearing EditingRow ends edit mode after the row has been written.
                this.EditingRow = false;
            }
        }
        // For Double Click On GR In Details
        private void dgv1_DoubleClick(object sender, EventArgs e)
        {
            // Needs at least one row besides the last, and ignores a double-click on the grid's
            // new-row placeholder.
            if (dgv1.Rows.Count > 1 && !dgv1.CurrentRow.IsNewRow)
            {
                // When manual billing is off, the row goes back into the inline entry controls.
                // When it is on, it goes into the controls with the M suffix.
                if (GeneralClass.TptManualBillingReqrd == "False")
                {
                    {
                        // rowno is set before anything else, since it is the index LrRowModify
                        // will overwrite.
                        RowIndexNo = dgv1.CurrentRow.Index;
                        this.rowno = RowIndexNo;
                        this.txtProduct.Text = (this.dgv1.Rows[RowIndexNo].Cells[2].Value.ToString());
                        this.txtLabour.Text = (this.dgv1.Rows[RowIndexNo].Cells[8].Value.ToString());
                        this.txtWeight.Text = (this.dgv1.Rows[RowIndexNo].Cells[6].Value.ToString());
                        this.txtRate.Text = (this.dgv1.Rows[RowIndexNo].Cells[7].Value.ToString());
                        this.txtExtra.Text = (this.dgv1.Rows[RowIndexNo].Cells[9].Value.ToString());
                        this.txtDetentionAmount.Text = (this.dgv1.Rows[RowIndexNo].Cells[10].Value.ToString());
                        this.cbBillingOn.Text = (this.dgv1.Rows[RowIndexNo].Cells[14].Value.ToString());
                        this.txtDetentionDays.Text = (this.dgv1.Rows[RowIndexNo].Cells[18].Value.ToString());
                        this.txtRemarks.Text = (this.dgv1.Rows[RowIndexNo].Cells[19].Value.ToString());
                        this.txtGRCharges.Text = (this.dgv1.Rows[RowIndexNo].Cells[20].Value.ToString());
                        this.txtDoorDelvChargs.Text = (this.dgv1.Rows[RowIndexNo].Cells[21].Value.ToString());
                        this.txtOther.Text = (this.dgv1.Rows[RowIndexNo].Cells["DcOther"].Value.ToString());
                        this.txtOther2.Text = (this.dgv1.Rows[RowIndexNo].Cells["DcOther2"].Value.ToString());
                        // Restoring the entry type and booking number makes LrRowModify choose the
                        // same query and reread the same booking.
                        this.cbEntryType.Text = (this.dgv1.Rows[RowIndexNo].Cells["DcEntryType"].Value.ToString());
                        this.PrdNameAsBookingNo = (this.dgv1.Rows[RowIndexNo].Cells["DcBookingNo"].Value.ToString());
                        this.EditingRow = true;
                        // For Logistics non-Full dockets billed by size, the weight box is
                        // refilled from column 5, the case count, instead of the charged weight
                        // shown in column 6.
                        if (GeneralClass.CompSubType == "Logistics")
                        {
                            string dType = GeneralClass.FindCode("Select DocType from tptBookingDocket Where DocBookingNo='" + SqlValue(PrdNameAsBookingNo) + "' and CompId='" + SqlValue(GeneralClass.CompID) + "' ", "tptBookingDocket");
                            if (!(dType.CompareTo("Full") == 0))
                            {
                                if (cbBillingOn.Text == "Size")
                                    this.txtWeight.Text = (this.dgv1.Rows[RowIndexNo].Cells[5].Value.ToString());
                            }
                        }
                        // The product lookup grid is hidden and focus moves to the weight field,
                        // ready for editing.
                        this.dgvProductDetails.Visible = false;
                        this.txtWeight.Focus();
                    }
                }
                else
                {
                    // The manual-billing path also loads the computed amount, the vehicle and
                    // destination, and columns 22 and 23. Those last two are not filled by
                    // LrRowAdd or LrRowModify.
                    RowIndexNo = dgv1.CurrentRow.Index;
                    this.rowno = RowIndexNo;
                    // Parses back the dd/MM/yyyy text written into column 1, using the current
                    // culture's date rules.
                    this.dtpGrDateM.Value = Convert.ToDateTime(this.dgv1.Rows[RowIndexNo].Cells[1].Value);
                    this.txtGrNoM.Text = (this.dgv1.Rows[RowIndexNo].Cells[2].Value.ToString());
                    this.txtLabourM.Text = (this.dgv1.Rows[RowIndexNo].Cells[8].Value.ToString());
                    this.txtWeightM.Text = (this.dgv1.Rows[RowIndexNo].Cells[6].Value.ToString());
                    this.txtRateM.Text = (this.dgv1.Rows[RowIndexNo].Cells[7].Value.ToString());
                    this.txtExtraM.Text = (this.dgv1.Rows[RowIndexNo].Cells[9].Value.ToString());
                    this.txtDetentionAmtM.Text = (this.dgv1.Rows[RowIndexNo].Cells[10].Value.ToString());
                    this.txtTotalM.Text = (this.dgv1.Rows[RowIndexNo].Cells[11].Value.ToString());
                    this.cbBillingOnM.Text = (this.dgv1.Rows[RowIndexNo].Cells[14].Value.ToString());
                    this.txtDetentionDaysM.Text = (this.dgv1.Rows[RowIndexNo].Cells[18].Value.ToString());
                    this.txtRemarksM.Text = (this.dgv1.Rows[RowIndexNo].Cells[19].Value.ToString());
                    this.txtGrChargesM.Text = (this.dgv1.Rows[RowIndexNo].Cells[20].Value.ToString());
                    this.txtDoorDelvM.Text = (this.dgv1.Rows[RowIndexNo].Cells[21].Value.ToString());
                    this.txtVehicleNoM.Text = (this.dgv1.Rows[RowIndexNo].Cells[3].Value.ToString());
                    this.txtToM.Text = (this.dgv1.Rows[RowIndexNo].Cells[4].Value.ToString());
                    this.txtFromM.Text = (this.dgv1.Rows[RowIndexNo].Cells[22].Value.ToString());
                    this.txtInvoiceNoM.Text = (this.dgv1.Rows[RowIndexNo].Cells[23].Value.ToString());
                    this.EditingRow = true;
                    this.txtGrNoM.Focus();
                }

            }
        }
        /// <summary>
        /// Derives tax, TDS and the grand total from the text boxes. Every amount box it reads must
        /// hold a number, since Convert.ToDecimal throws on empty text.
        /// </summary>
        private void MakeGrandTotal()
        {
            decimal AmtSum, TaxPer, GrTot;
            // Deductions are the sum of five boxes rounded to 2 places, for example 10 + 5 + 0 +
            // 15 + 0 = 30.
            this.txtDeductionTotal.Text = (Math.Round(Convert.ToDecimal(this.txtOuterBoxDamage.Text) + Convert.ToDecimal(this.txtShortage.Text) + Convert.ToDecimal(this.txtDamage.Text) + Convert.ToDecimal(this.txtLateDelivery.Text) + Convert.ToDecimal(this.txtOtherDeduction.Text), 2).ToString());
            AmtSum = 0;
            // The setting decides whether other charges are taxed. With "0" the taxable base is
            // total + other − deductions, so 1000 + 50 − 30 = 1020. With any other value it is
            // total − deductions, which gives 970.
            if (GeneralClass.OtherAfterTaxCalc == "0")
                AmtSum = Convert.ToDecimal(this.txtTotalAmount.Text) + Convert.ToDecimal(this.txtOtherCharges.Text) - Convert.ToDecimal(this.txtDeductionTotal.Text);
            else
                AmtSum = Convert.ToDecimal(this.txtTotalAmount.Text) - Convert.ToDecimal(this.txtDeductionTotal.Text);
            // The tax rate comes from the first master row whose TaxName matches cbTax. First
            // throws if there is none, and this call is outside the try block. A base of 1020 at 5
            // gives a tax of 51.00.
            TaxPer = dtTaxMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTax.Text).Select(d => Convert.ToDecimal(d["TaxPer"])).First();
            this.txtTax.Text = (Math.Round(AmtSum * TaxPer / (decimal)100, 2).ToString());

            // TDS uses the same base. A missing match or bad value falls into the catch and sets
            // TDS to 0 instead of stopping the calculation.
            try
            {
                TaxPer = dtTdsMasters.AsEnumerable().Where(r => r["TaxName"].ToString() == cbTds.Text).Select(d => Convert.ToDecimal(d["TaxPer"])).First();
                this.txtTds.Text = (Math.Round(AmtSum * TaxPer / (decimal)100, 2).ToString());
            }
            catch (Exception)
            {
                this.txtTds.Text = "0";
            }
            // Other charges are always added here, whatever the taxability setting. With 1000, 50,
            // tax 51, round-off 0, deductions 30 and TDS 10.20, the result is 1000 + 50 + 51 + 0 −
            // (30 + 10.20) = 1060.80.
            GrTot = Convert.ToDecimal(this.txtTotalAmount.Text) + Convert.ToDecimal(this.txtOtherCharges.Text) + Convert.ToDecimal(this.txtTax.Text) + Convert.ToDecimal(this.txtRoundOff.Text) - (Convert.ToDecimal(this.txtDeductionTotal.Text) + Convert.ToDecimal(this.txtTds.Text));
            txtGrandTotal.Text = (Math.Round(GrTot, 2).ToString());
        }

        /// <summary>
        /// Opens the bill whose key is in the first cell of the double-clicked list row.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            BillOpen(dgvList.CurrentRow.Cells[0].Value.ToString());
        }

        /// <summary>
        /// Empty weight, rate, labour and extra boxes are reset to "0" when focus leaves them, so
        /// later numeric conversions do not fail on blank text.
        /// </summary>
        private void txtWeight_Leave(object sender, EventArgs e)
        {
            if (txtWeight.Text.Trim() == "")
                txtWeight.Text = "0";
        }

        private void txtRate_Leave(object sender, EventArgs e)
        {
            if (txtRate.Text.Trim() == "")
                txtRate.Text = "0";
        }

        private void txtLabour_Leave(object sender, EventArgs e)
        {
            if (txtLabour.Text.Trim() == "")
                txtLabour.Text = "0";
        }

        private void txtExtra_Leave(object sender, EventArgs e)
        {
            if (txtExtra.Text.Trim() == "")
                txtExtra.Text = "0";
        }

        /// <summary>
        /// Enter moves focus to the next field in the sequence, from weight to rate. Since '\r' is
        /// a control character, the filters below do not block it.
        /// </summary>
        private void txtWeight_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtRate.Focus();
            // Only digits, control keys and a decimal point get through. Any other key is
            // swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            // A second decimal point is rejected if the text already contains one.
            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // When nothing is selected, a new character is refused once two digits follow the
            // point. For "12.34" the substring ".34" has length 3, so any further digit is
            // refused. With a selection the key is allowed, since it replaces the selected text.
            if (!char.IsControl(e.KeyChar) && txtWeight.SelectionLength == 0)
            {
                if (txtWeight.Text.IndexOf('.') > -1 && txtWeight.Text.Substring(txtWeight.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filtering as the weight field, with Enter moving focus on to the labour field.
        /// </summary>
        private void txtRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtLabour.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtRate.SelectionLength == 0)
            {
                if (txtRate.Text.IndexOf('.') > -1 && txtRate.Text.Substring(txtRate.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Same filtering for the extra charge, with Enter moving focus on to the detention days
        /// field.
        /// </summary>
        private void txtExtra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
                txtDetentionDays.Focus();
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && ((TextBox)sender).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (!char.IsControl(e.KeyChar) && txtExtra.SelectionLength == 0)
            {
                if (txtExtra.Text.IndexOf('.') > -1 && txtExtra.Text.Substring(txtExtra.Text.IndexOf('.')).Length >= 3)
                {
                    e.Handled = true;
                }
            }
        }
    }
}
