/*
 * Lets the user pick a lorry receipt (LR/GR) for a party and turn it into a line of the sale bill.
 * Typing in txtProduct queries the open receipts of the party in txtParty. The query depends on
 * cbEntryType and on company settings in GeneralClass. Receipts not already on the bill grid dgv1
 * are listed in the pop-up grid dgvProductDetails, whose columns GridSettingProDet builds.
 * Pressing Enter on that grid copies the chosen receipt's weight, rate and charges into the entry
 * boxes. LrRowAddModify then adds or updates the dgv1 line, recomputes the total and clears the
 * boxes. The form fields SQL, CodeParty, PrdNameAsBookingNo and RowIndexNo carry values between
 * these steps.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Security.Cryptography;
namespace DRATAVIO
{
    public partial class frmSaleBill : Form, ICommon
    {
        #region Button Events
        /// <summary>
        /// Rebuilds the pop-up list of receipts each time the text changes. The typed text itself
        /// is not part of any query; only the party, entry type and settings choose which receipts
        /// are listed. Any exception is caught and ignored, so a failed query leaves the grid as it
        /// was.
        /// </summary>
        private void txtProduct_TextChanged(object sender, EventArgs e)
        {
            // Clears the shared SQL field so a query built on an earlier call is not run again
            // when no party is entered.
            SQL = "";
            try
            {
                // Turns the party name into its ledger code, doubling single quotes so the name
                // can sit inside the SQL literal. Every query below filters on this code.
                CodeParty = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + txtParty.Text.Replace("'", "''") + "' ", "mLedger");
                if (txtParty.Text != "")
                {
                    // "General" reads ordinary receipts, "VehBookSelf" reads self vehicle
                    // bookings, and any other entry type reads purchase receipts from
                    // tptLRdetailThrPur.
                    if (cbEntryType.Text.Trim().Equals("General"))
                    {
                        // Non-Logistics companies read V_tptLRdetail. Its columns line up with the
                        // grid headers as GridSettingProDet sets them by default.
                        if (GeneralClass.CompSubType != "Logistics")
                        {
                            // When the setting is "False", unloading is added into Labour.
                            // Otherwise Labour holds only the labour charge, and unloading comes
                            // back as a separate UnloadingCharge column, which is later added to
                            // Extra.
                            if (GeneralClass.UnloadingInExtraAtBillingForBrokersReqrd == "False")
                            {
                                SQL = " Select Distinct LRNo, LRDate, District, PrintAs, Weight, Size, NoOfCase, (LabourTpt+UnloadingTpt) as Labour, " +
                                    " GrossAmount, BillingOn,  ExtraAmtTpt as ExtraAmt, ExtraTypeTpt as Type, EntryTaxTpt as Others, DeliveryDate as ExpctDelevery," +
                                    " ReachDate as Arrival,  UnloadingDate as Unloading, AdvanceRecv as Advance, BookingNo from V_tptLRdetail Where LdgCode='" +
                                    CodeParty.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and Available=1 ";
                            }
                            else
                            {
                                // Same as the query above, except that UnloadingTpt is kept apart
                                // as UnloadingCharge. It is placed after Unloading, so it lands at
                                // index 16, matching the extra grid column.
                                SQL = " Select Distinct LRNo, LRDate, District, PrintAs, Weight, Size, NoOfCase, LabourTpt as Labour, " +
                                    " GrossAmount, BillingOn,  ExtraAmtTpt as ExtraAmt, ExtraTypeTpt as Type, EntryTaxTpt as Others, DeliveryDate as ExpctDelevery," +
                                    " ReachDate as Arrival,  UnloadingDate as Unloading, UnloadingTpt as UnloadingCharge, AdvanceRecv as Advance, BookingNo from V_tptLRdetail " +
                                    " Where LdgCode='" + CodeParty.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "'  and Available=1 ";
                            }
                        }
                        else
                        {
                            // Logistics companies read docket receipts, joined to their challan
                            // and to the vehicle's ledger name. Without advance deduction the
                            // party advance is added back into DocGrandTotal, giving the total
                            // before the advance was taken off.
                            if (!GeneralClass.TptBillingAfterAdvanceDeductionReqrd)
                            {
                                SQL = " Select Distinct LRNo, LRDate, Destination, VehicleLedger.Party as Vehicle, DocChargedWeight, DocPartyBillNo,"+
                                    " DocNoOfCase, DocRate,  (DocGrandTotal+DocAdvParty) as DocGrandTotal, DocBillingOn, DocPayMode, DocDeleveryMode, DocChallanNo,"+
                                    " DocDeleveryDate as ExpctDelevery,  DocArrivalDate as Arrival, DocUnloadingDate as Unloading, DocAdvParty as Advance,"+
                                    " DocBookingNo as BookingNo from V_tptLRdetailDocket  Join tptDocChallanDetails on V_tptLRdetailDocket.LRNo=tptDocChallanDetails.tSchLrNo"+
                                    " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo"+
                                    " Join mLedger as VehicleLedger on tptDocChallan.tSchVehCode=VehicleLedger.LdgCode"+
                                    " Where Available=1 and V_tptLRdetailDocket.Party='" + CodeParty.Replace("'", "''") + "' and V_tptLRdetailDocket.CompId='" + GeneralClass.CompID + "' ";
                            }
                            else
                            {
                                // With advance deduction on, DocGrandTotal is used as stored,
                                // without adding back the party advance.
                                SQL = " Select Distinct LRNo, LRDate, Destination, VehicleLedger.Party as Vehicle, DocChargedWeight, DocPartyBillNo," +
                                    " DocNoOfCase, DocRate,  (DocGrandTotal) as DocGrandTotal, DocBillingOn, DocPayMode, DocDeleveryMode, DocChallanNo," +
                                    " DocDeleveryDate as ExpctDelevery,  DocArrivalDate as Arrival, DocUnloadingDate as Unloading, DocAdvParty as Advance," +
                                    " DocBookingNo as BookingNo from V_tptLRdetailDocket  Join tptDocChallanDetails on V_tptLRdetailDocket.LRNo=tptDocChallanDetails.tSchLrNo" +
                                    " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo" +
                                    " Join mLedger as VehicleLedger on tptDocChallan.tSchVehCode=VehicleLedger.LdgCode" +
                                    " Where Available=1 and V_tptLRdetailDocket.Party='" + CodeParty.Replace("'", "''") + "' and V_tptLRdetailDocket.CompId='" + GeneralClass.CompID + "' ";
                            }
                        }
                    }
                    else if(cbEntryType.Text.Trim().Equals("VehBookSelf"))
                    {
                        // Rate and GrandTotal are both freight plus detention plus labour. For
                        // example, 8000 + 500 + 300 = 8800.
                        if (!GeneralClass.TptBillingAfterAdvanceDeductionReqrd)
                        {
                            SQL = " Select VehGrNo as LRNo, VehBookingDdate as LRDate, District as Destination, VehLedger.Party as Vehicle, VehChargedWeight as ChargedWeight," +
                                " VehPartyBillNo as PartyBillNo, VehNoOfCase as NoOfCase, (VehFreight+VehDetention+VehLabour) as Rate, (VehFreight+VehDetention+VehLabour) as GrandTotal," +
                                " VehBillingOn, VehPayMode, VehDeleveryMode, VehChallanNo, VehExpectDelivery as ExpctDelevery, VehArrivalDate as Arrival," +
                                " VehUnLoadingDate as Unloading, (VehAdvance+VehAdvanceCashOnly) as Advance, tptLrDetailVehBookSelf.VehBookingNo as BookingNo from tptLrDetailVehBookSelf" +
                                " Join tptVehBookingSelf on tptLrDetailVehBookSelf.VehBookingNo=tptVehBookingSelf.VehBookingNo" +
                                " Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode Join mLedger as VehLedger on tptVehBookingSelf.VehVehicleNo=VehLedger.LdgCode" +
                                " Where tptLrDetailVehBookSelf.Party='" + CodeParty.Replace("'", "''") + "' and tptLrDetailVehBookSelf.CompId='" + GeneralClass.CompID + "' and Available=1 ";
                        }
                        else
                        {
                            // The advance, both cash and other, is subtracted from the total. For
                            // example, 8800 − (1000 + 200) = 7600 for both Rate and GrandTotal.
                            SQL = " Select VehGrNo as LRNo, VehBookingDdate as LRDate, District as Destination, VehLedger.Party as Vehicle, VehChargedWeight as ChargedWeight," +
                                " VehPartyBillNo as PartyBillNo, VehNoOfCase as NoOfCase, (VehFreight+VehDetention+VehLabour-(VehAdvance+VehAdvanceCashOnly)) as Rate, (VehFreight+VehDetention+VehLabour-(VehAdvance+VehAdvanceCashOnly)) as GrandTotal," +
                                " VehBillingOn, VehPayMode, VehDeleveryMode, VehChallanNo, VehExpectDelivery as ExpctDelevery, VehArrivalDate as Arrival," +
                                " VehUnLoadingDate as Unloading, (VehAdvance+VehAdvanceCashOnly) as Advance, tptLrDetailVehBookSelf.VehBookingNo as BookingNo from tptLrDetailVehBookSelf" +
                                " Join tptVehBookingSelf on tptLrDetailVehBookSelf.VehBookingNo=tptVehBookingSelf.VehBookingNo" +
                                " Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode Join mLedger as VehLedger on tptVehBookingSelf.VehVehicleNo=VehLedger.LdgCode" +
                                " Where tptLrDetailVehBookSelf.Party='" + CodeParty.Replace("'", "''") + "' and tptLrDetailVehBookSelf.CompId='" + GeneralClass.CompID + "' and Available=1 ";
                        }
                    }
                    else
                    {
                        // Purchase receipts join their purchase detail on both receipt number and
                        // GR number, so each LR matches only the detail line of its own purchase.
                        SQL = " Select ThrGrNo as LRNo, ThrGrDate as LRDate, District as Destination, VehLedger.Party as Vehicle, ThrChargedWeight as ChargedWeight," +
                            " ThrPartyBillNo as PartyBillNo, ThrNoOfCase as NoOfCase, ThrRate as Rate, ThrFreight as GrandTotal," +
                            " ThrBillingOn, ThrPayMode, ThrDeleveryMode, tptPurchaseDetail.ThrPurRecvNo as RecvNo, ThrExpectDelivery as ExpctDelevery, ThrArrivalDate as Arrival," +
                            " ThrUnloadingDate as Unloading, ThrAdvance as Advance, ThrPurBookingNo as BookingNo from tptLRdetailThrPur" +
                            " Join tptPurchaseDetail on tptLRdetailThrPur.ThrPurRecvNo=tptPurchaseDetail.ThrPurRecvNo and" +
                            " tptLRdetailThrPur.LRNo=tptPurchaseDetail.ThrGrNo" +
                            " Join mDistrict on tptPurchaseDetail.ThrToStn=mDistrict.DstCode Join mLedger as VehLedger on tptPurchaseDetail.ThrVehicle=VehLedger.LdgCode" +
                            " Where tptLRdetailThrPur.Party='" + CodeParty.Replace("'", "''") + "' and tptLRdetailThrPur.CompId='" + GeneralClass.CompID + "' and Available=1 ";
                    }
                }
                else
                    dgvProductDetails.Visible = false; 

                // The positions of the selected columns matter: cells 0–15 below are copied by
                // index. The Logistics queries therefore put bill number, rate, pay mode, delivery
                // mode and challan number where GridSettingProDet renames those headers.
                DataTable dt;
                dt = SelectionQuery(SQL);
                if (dt.Rows.Count > 0)
                {
                    // Appends a blank row to the result. The loop below stops one short of
                    // Rows.Count, so this row is never copied.
                    DataRow dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, dt.Rows.Count);
                    dgvProductDetails.Visible = true;
                    // Rebuilds columns and clears all rows, so the list never keeps receipts from
                    // an earlier call.
                    GridSettingProDet(); 
                    for (int j = 0; j < dt.Rows.Count - 1; j++)
                    {
                        bool flagprd = false;
                        // Skips any receipt whose LR number already appears in column 2 of dgv1,
                        // the bill lines. dgv1's last row is not checked. The compare is exact, so
                        // "LR1" and "lr1" count as different.
                        for (int i = 0; i < dgv1.RowCount - 1; i++)
                        {
                            if (dt.Rows[j][0].ToString().CompareTo(dgv1.Rows[i].Cells[2].Value.ToString()) == 0)
                            {
                                flagprd = true;
                                break;
                            }
                        }
                        if (!flagprd)
                        {
                            dgvProductDetails.Rows.Add();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[0].Value = dt.Rows[j][0].ToString();
                            // The LR date is shown as dd/MM/yyyy. The raw value must convert to a
                            // DateTime, or the exception ends the whole refresh.
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[1].Value = Convert.ToDateTime(dt.Rows[j][1]).ToString("dd/MM/yyyy");
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[2].Value = dt.Rows[j][2].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[3].Value = dt.Rows[j][3].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[4].Value = dt.Rows[j][4].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[5].Value = dt.Rows[j][5].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[6].Value = dt.Rows[j][6].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[7].Value = dt.Rows[j][7].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[8].Value = dt.Rows[j][8].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[9].Value = dt.Rows[j][9].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[10].Value = dt.Rows[j][10].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[11].Value = dt.Rows[j][11].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[12].Value = dt.Rows[j][12].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[13].Value = dt.Rows[j][13].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[14].Value = dt.Rows[j][14].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[15].Value = dt.Rows[j][15].ToString();
                            // Arrival (index 14) is written again by name as a dd/MM/yyyy date,
                            // replacing the raw text copied just above.
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells["Arrival"].Value = Convert.ToDateTime(dt.Rows[j]["Arrival"]).ToString("dd/MM/yyyy");
                            // Cell 16 exists only when GridSettingProDet added the UnloadingCharge
                            // column under the same setting, and the result must then hold an
                            // UnloadingCharge column.
                            if (GeneralClass.UnloadingInExtraAtBillingForBrokersReqrd == "True")
                                dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells[16].Value = dt.Rows[j]["UnloadingCharge"].ToString();
                            dgvProductDetails.Rows[dgvProductDetails.RowCount - 1].Cells["BookingNo"].Value = dt.Rows[j]["BookingNo"].ToString();
                        }
                    }
                    // Adds an empty row after the last receipt. dgvProductDetails_KeyPress reads
                    // the row above the current one, so this row lets the last receipt be picked
                    // too.
                    dgvProductDetails.Rows.Add();
                }
                else
                {
                    // No matching receipts hides the pop-up.
                    dgvProductDetails.Visible = false;
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Recreates the pop-up grid's columns from scratch and empties its rows. Cell indexes 0–15
        /// used elsewhere depend on this order. UnloadingCharge, when added, is index 16, and
        /// BookingNo is then 17 instead of 16.
        /// </summary>
        private void GridSettingProDet()
        {
            dgvProductDetails.Columns.Clear();
            dgvProductDetails.Rows.Clear();
            dgvProductDetails.Columns.Add("LrNo", "LR No");
            dgvProductDetails.Columns.Add("LrDate", "LR Date");
            dgvProductDetails.Columns.Add("Destination", "Destination");
            dgvProductDetails.Columns.Add("VehicleNo", "Vehicle No");
            dgvProductDetails.Columns.Add("Weight", "Weight");
            dgvProductDetails.Columns.Add("Size", "Size");
            dgvProductDetails.Columns.Add("Case", "Case");
            dgvProductDetails.Columns.Add("Labour", "Labour");
            dgvProductDetails.Columns.Add("GrossAmt", "Gross Amount");
            dgvProductDetails.Columns.Add("BillingOn", "Billing On");
            dgvProductDetails.Columns.Add("ExtraAmt", "ExtraAmt");
            dgvProductDetails.Columns.Add("Type", "Type");
            dgvProductDetails.Columns.Add("Others", "Others");
            dgvProductDetails.Columns.Add("ExpctDelevery", "ExpctDelevery");
            dgvProductDetails.Columns.Add("Arrival", "Arrival");
            dgvProductDetails.Columns.Add("Unloading", "Unloading");
            // Uses the same string test as the fill code, so the column and the cell 16 it
            // receives appear together.
            if (GeneralClass.UnloadingInExtraAtBillingForBrokersReqrd == "True")
                dgvProductDetails.Columns.Add("UnloadingCharge", "UnloadingCharge");
            dgvProductDetails.Columns.Add("BookingNo", "BookingNo");

            
            // Widths are set only for the first sixteen columns; UnloadingCharge and BookingNo
            // keep the default width.
            dgvProductDetails.Columns[0].Width = 90;
            dgvProductDetails.Columns[1].Width = 90;
            dgvProductDetails.Columns[2].Width = 120;
            dgvProductDetails.Columns[3].Width = 110;
            dgvProductDetails.Columns[4].Width = 70;
            dgvProductDetails.Columns[5].Width = 90;
            dgvProductDetails.Columns[6].Width = 70;
            dgvProductDetails.Columns[7].Width = 80;
            dgvProductDetails.Columns[8].Width = 100;

            dgvProductDetails.Columns[9].Width = 75;
            dgvProductDetails.Columns[10].Width = 80;
            dgvProductDetails.Columns[11].Width = 80;
            dgvProductDetails.Columns[12].Width = 80;
            dgvProductDetails.Columns[13].Width = 85;
            dgvProductDetails.Columns[14].Width = 85;
            dgvProductDetails.Columns[15].Width = 85;

            
            dgvProductDetails.Columns[0].HeaderText = "LR No";
            dgvProductDetails.Columns[1].HeaderText = "LR Date";
            dgvProductDetails.Columns[2].HeaderText = "Destination";
            dgvProductDetails.Columns[3].HeaderText = "Vehicle No";
            dgvProductDetails.Columns[4].HeaderText = "Weight";
            dgvProductDetails.Columns[5].HeaderText = "Size";
            dgvProductDetails.Columns[6].HeaderText = "Case";
            dgvProductDetails.Columns[7].HeaderText = "Labour";
            dgvProductDetails.Columns[8].HeaderText = "Gross Amount";            
            dgvProductDetails.Columns[9].HeaderText = "Billing On";
            dgvProductDetails.Columns[10].HeaderText = "ExtraAmt";
            dgvProductDetails.Columns[11].HeaderText = "Type";
            dgvProductDetails.Columns[12].HeaderText = "Others";
            // For Logistics the same positions hold docket fields, so only the headers change:
            // Size shows the party bill number, Labour the rate, ExtraAmt the pay mode, Type the
            // delivery mode and Others the challan number.
            if (GeneralClass.CompSubType == "Logistics")
            {
                dgvProductDetails.Columns[5].HeaderText = "Bill No";
                dgvProductDetails.Columns[7].HeaderText = "Rate";
                dgvProductDetails.Columns[10].HeaderText = "Payment";
                dgvProductDetails.Columns[11].HeaderText = "Delevery";
                dgvProductDetails.Columns[12].HeaderText = "ChallanNo";
            }    
            
            dgvProductDetails.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProductDetails.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvProductDetails.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProductDetails.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProductDetails.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvProductDetails.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;           
       
        }
        /// <summary>
        /// Enter on the invoice date moves to the LR entry box. Under manual billing it moves to
        /// the manual GR button instead. Any value other than "False" counts as manual.
        /// </summary>
        private void dtpInvoiceDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (GeneralClass.TptManualBillingReqrd == "False")
                    txtProduct.Focus();
                else
                    btnAddForManualGR.Focus();
            }

        }
        /// <summary>
        /// Copies the chosen receipt into the entry boxes. The row read is the one above
        /// CurrentRow, so this relies on Enter having already moved the current row down by one
        /// when this handler runs.
        /// </summary>
        private void dgvProductDetails_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                string billtype = "Full";
                string SearchTxt = "";
                // RowIndexNo keeps the current row index for use outside this handler; the values
                // themselves come from rowIndex − 1.
                int rowIndex = dgvProductDetails.CurrentRow.Index;
                RowIndexNo = rowIndex;
                // The booking number is kept in a form field. The docket lookups below key on it.
                PrdNameAsBookingNo = dgvProductDetails.Rows[rowIndex - 1].Cells["BookingNo"].Value.ToString();
                SearchTxt = dgvProductDetails.Rows[rowIndex - 1].Cells[0].Value.ToString();//Grid Value Assign To TextBox
                cbBillingOn.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[9].Value.ToString();
                // "Fix" bills the whole amount: weight from cell 4 and rate taken from the Gross
                // Amount cell 8.
                if (dgvProductDetails.Rows[rowIndex - 1].Cells[9].Value.ToString().CompareTo("Fix") == 0)
                {
                    txtWeight.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[4].Value.ToString();
                    txtRate.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[8].Value.ToString();
                }
                else if (dgvProductDetails.Rows[rowIndex - 1].Cells[9].Value.ToString().CompareTo("Weight") == 0)
                {
                    // Billing by weight takes weight from cell 4. Only Logistics sets the rate,
                    // from cell 7, which holds DocRate there; otherwise txtRate keeps its earlier
                    // value.
                    txtWeight.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[4].Value.ToString();
                    if (GeneralClass.CompSubType == "Logistics")
                        txtRate.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[7].Value.ToString();
                }
                else
                {
                    // For any other billing basis, Logistics uses the case count (cell 6) as the
                    // quantity. The docket's DocType then chooses the rate: "Full" takes the grand
                    // total in cell 8, any other type the per-unit rate in cell 7.
                    if (GeneralClass.CompSubType == "Logistics")
                    {
                        txtWeight.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[6].Value.ToString();
                        billtype = GeneralClass.FindCode("Select DocType from tptBookingDocket Where DocBookingNo='" + PrdNameAsBookingNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ", "tptBookingDocket");
                        if (billtype.CompareTo("Full") == 0)
                            txtRate.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[8].Value.ToString();
                        else
                            txtRate.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[7].Value.ToString();
                        // A zero per-unit rate on a non-Full docket is replaced by the party-wise
                        // rate. That rate is found from the party, the destination's district code
                        // and the billing basis. If no rate row exists, txtRate stays 0; if the
                        // lookup throws, it is set to "0".
                        if (Convert.ToSingle(txtRate.Text) == 0 && billtype.CompareTo("Full")!=0)
                        {
                            try
                            {
                                string DstnName = dgvProductDetails.Rows[rowIndex - 1].Cells[2].Value.ToString();
                                DstnName = GeneralClass.FindCode("Select DstCode from mDistrict Where District='" + DstnName.Replace("'", "''") + "' ", "mDistrict");
                                SQL = " Select TpwrRate,TransitDay from tptPartyWiseRate Where LdgCode='" + CodeParty.Replace("'", "''") +
                                    "' and DstCode='" + DstnName.Replace("'", "''") + "' and  TpwrRateOn='" + cbBillingOn.Text.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
                                DataTable dt = GeneralClass.SelectionQuery(SQL);
                                if (dt.Rows.Count > 0)
                                    txtRate.Text = dt.Rows[0][0].ToString();
                            }
                            catch (Exception)
                            {
                                txtRate.Text = "0";
                            }
                        }
                    }
                    else
                    {
                        // Non-Logistics receipts take the quantity from cell 5 (Size) and the rate
                        // from the gross amount in cell 8.
                        txtWeight.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[5].Value.ToString();
                        txtRate.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[8].Value.ToString();
                    }
                }
                // When cell 11 is "Dr", the amount in cell 10 becomes the detention amount. For
                // non-Logistics these are ExtraAmt and Type; for Logistics they are pay mode and
                // delivery mode.
                if (dgvProductDetails.Rows[rowIndex - 1].Cells[11].Value.ToString().Trim().CompareTo("Dr") == 0)
                    txtDetentionAmount.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[10].Value.ToString();
                // Non-Logistics takes Extra from Others and Labour from cell 7, and zeroes the
                // door delivery and GR charges, which only Logistics fills.
                if (GeneralClass.CompSubType != "Logistics")
                {                    
                    txtExtra.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[12].Value.ToString();
                    txtLabour.Text = dgvProductDetails.Rows[rowIndex - 1].Cells[7].Value.ToString();
                    txtDoorDelvChargs.Text = "0";
                    txtGRCharges.Text = "0";
                    // Adds the separate unloading charge to Extra, rounded to 2 places. For
                    // example, Others 150.5 plus unloading 49.5 gives 200.
                    if (GeneralClass.UnloadingInExtraAtBillingForBrokersReqrd == "True")
                        txtExtra.Text = Math.Round((Convert.ToDecimal(txtExtra.Text) + Convert.ToDecimal(dgvProductDetails.Rows[rowIndex - 1].Cells["UnloadingCharge"].Value)),2).ToString();
                }
                else
                {
                    // With the GR-charges setting, the docket's LR, door delivery, hamali, local,
                    // packing and COD charges fill their own boxes; local plus packing go together
                    // into Extra.
                    if (GeneralClass.TptGrChargesShowExtraInBillReqrd == "True")
                    {
                        SQL = " Select DocLrCharges, DocDoorDeleveryCharge, DocHamali, DocLocal, " +
                            " DocPackAndForw, DocCOD from tptBookingDocket Where DocBookingNo='" + PrdNameAsBookingNo.Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
                        DataTable dt1 = GeneralClass.SelectionQuery(SQL);
                        if (dt1.Rows.Count > 0)
                        {
                            txtGRCharges.Text = dt1.Rows[0][0].ToString();
                            txtDoorDelvChargs.Text = dt1.Rows[0][1].ToString();
                            txtLabour.Text = dt1.Rows[0]["DocHamali"].ToString();
                            txtExtra.Text = (Convert.ToSingle(dt1.Rows[0]["DocLocal"]) + Convert.ToSingle(dt1.Rows[0]["DocPackAndForw"])).ToString();
                            txtOther.Text = dt1.Rows[0]["DocCOD"].ToString();
                            // For "Fix" billing the gross amount already includes these charges,
                            // so they are taken off the rate. For example, 5000 − (50 + 100 + 200
                            // + 50 + 0) = 4600.
                            if (dgvProductDetails.Rows[rowIndex - 1].Cells[9].Value.ToString().CompareTo("Fix") == 0)
                                txtRate.Text = (Convert.ToSingle(txtRate.Text) - (Convert.ToSingle(txtGRCharges.Text) + Convert.ToSingle(txtDoorDelvChargs.Text) + Convert.ToSingle(txtLabour.Text) + Convert.ToSingle(txtExtra.Text) + Convert.ToSingle(txtOther.Text))).ToString();
                        }                            
                    }
                }
                // Setting this text raises TextChanged on txtProduct. If txtProduct_TextChanged
                // handles it, the pop-up is rebuilt and shown again before the next line hides it.
                // The Arrival and Unloading reads below then use the same row index in the rebuilt
                // list.
                txtProduct.Text = SearchTxt;
                dgvProductDetails.Visible = false;     
                txtDetentionDays.Text = "0";
                // Detention days stays 0 when Arrival is 1900-01-01. Otherwise it is Unloading
                // minus Arrival in whole days; for example, arrival 03/05 and unloading 07/05 give
                // 4.
                if (!Convert.ToDateTime(dgvProductDetails.Rows[rowIndex - 1].Cells["Arrival"].Value).ToString("yyyy-MM-dd").Equals("1900-01-01"))
                    txtDetentionDays.Text = (Convert.ToDateTime(dgvProductDetails.Rows[rowIndex - 1].Cells["Unloading"].Value)
                        - Convert.ToDateTime(dgvProductDetails.Rows[rowIndex - 1].Cells["Arrival"].Value)).Days.ToString();
                // For Logistics "To Pay" receipts outside the Purchase entry type, with advance
                // deduction on, a positive party advance on the docket replaces the rate, rounded
                // to 2 places.
                if (GeneralClass.CompSubType == "Logistics" && cbEntryType.Text.Trim()!="Purchase")
                {
                    if (dgvProductDetails.Rows[rowIndex - 1].Cells[10].Value.ToString().CompareTo("To Pay") == 0)
                    {
                        if (GeneralClass.TptBillingAfterAdvanceDeductionReqrd)
                        {
                            // Rows[0] is read without a count check, so this expects the docket
                            // lookup to return a row.
                            SQL = " Select DocTotalAmount, DocTax, DocGrandTotal, DocAdvParty from tptBookingDocket Where DocPayMode='To Pay' and DocBookingNo='" + PrdNameAsBookingNo.Replace("'", "''") + "'  and CompId='" + GeneralClass.CompID + "' ";
                            DataTable dt2 = GeneralClass.SelectionQuery(SQL);
                            if (Convert.ToSingle(dt2.Rows[0]["DocAdvParty"]) > 0)
                                txtRate.Text = Math.Round(Convert.ToSingle(dt2.Rows[0]["DocAdvParty"]), 2).ToString();
                        }
                    }                    
                }                
                // Focus moves to weight so the user can review the copied values before adding the
                // line.
                txtWeight.Focus();
            }
        }
        /// <summary>
        /// Enter in the amount box moves on to the Extra box.
        /// </summary>
        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                 txtExtra.Focus();
            }
        }

        /// <summary>
        /// Returns true when the LR number in txtProduct is not yet on the bill, and false when
        /// some dgv1 row other than the last has it in column 2. Both sides are trimmed before the
        /// exact compare. A grid with one row or fewer always gives true.
        /// </summary>
        private bool CheckBatchDuplicacy()
        {
            bool flag = true;
            if (dgv1.Rows.Count > 1)
            {
                for (int i = 0; i < dgv1.Rows.Count - 1; i++)
                {
                    if (txtProduct.Text.Trim().CompareTo(dgv1.Rows[i].Cells[2].Value.ToString().Trim()) == 0)
                    {
                        flag = false;
                        break;
                    }
                }
            }
            return flag; 
        }
        /// <summary>
        /// Applies the entered receipt to the bill. The duplicate check is only enforced when
        /// adding, so editing a line may keep its own LR number.
        /// </summary>
        private void LrRowAddModify()
        {
            bool notOnBill = CheckBatchDuplicacy();
            // The form field EditingRow selects the mode. When it is false a new line is added, and when
            // it is true the line being edited is changed.
            if (!EditingRow)
            {
                if (notOnBill)
                {
                    // rno is set to the index of dgv1's last row before LrRowAdd runs.
                    rno = dgv1.Rows.Count - 1;
                    LrRowAdd();
                }
                else
                    MessageBox.Show("This LR/GR No is already added", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
                LrRowModify();
            // The total is recomputed in both modes, even when a duplicate was refused, and the
            // entry boxes are then reset for the next receipt.
            MakeGrandTotal();
            txtLabour.Text = "0.00";
            txtWeight.Text = "0";
            txtRate.Text = "0";
            txtExtra.Text = "0";
            txtDetentionDays.Text = "0";
            // The detention amount is set twice; the last assignment, "0", is the value that
            // stays.
            txtDetentionAmount.Text = "0.00";
            txtDetentionAmount.Text = "0";
            txtDoorDelvChargs.Text = "0";
            txtOther.Text = "0";
            txtOther2.Text = "0";
            txtProduct.Text = "";
            txtRemarks.Text = "";
        }
        #endregion
    }
}
