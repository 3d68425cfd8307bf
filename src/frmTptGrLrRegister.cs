/*
 * Shows GR/LR register reports in a read-only grid and can copy that grid into an Excel workbook.
 * The Mode and Type combos choose one of ten report builders through SHOW, which this form calls
 * when Enter is pressed in the To date picker. Leaving the Type combo fills the Party combo, whose
 * first item "All" removes the party filter from every builder. Most builders load booking rows
 * and challan or invoice rows with GeneralClass.SelectionQuery, compare their GR number lists by
 * set difference or intersection, rebuild the grid columns, write one row per GR and append a blue
 * total row. The shared SQL field holds whichever query was built last, and the export writes
 * whatever layout the grid holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
namespace DRATAVIO
{
    public partial class frmTptGrLrRegister : Form,ICommon
    {
        /// <summary>
        /// Container that the designer Dispose override frees. Nothing in InitializeComponent
        /// assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Query text shared by every report builder and by fillParties. Each of them overwrites it
        /// right before calling GeneralClass.SelectionQuery, so its value only matters between that
        /// assignment and the call after it. Builders that run two or three queries reuse it for
        /// each one in turn.
        /// </summary>
        string SQL = String.Empty;
        public frmTptGrLrRegister()
        {
            // Builds the controls and wires their events from the designer file. cbMode and cbType
            // get no selection there, so Load sets them afterwards.
            InitializeComponent();
        }
        /// <summary>
        /// Load sets the position, clears the grid and placeholder parties, fills the date range,
        /// then selects Mode and Type. The order of the last two steps matters, as described below.
        /// </summary>
        private void frmGrLrRegister_Load(object sender, System.EventArgs e)
        {
            // Fixed position of the form in pixels, 5 from the top and 65 from the left.
            this.Top = 5;
            this.Left = 65;
            // Empties the grid and the placeholder Party items set in the designer ("GENERAL",
            // "OWN VEHICLE"). It runs here before fillParties has bound any DataSource to cbParty.
            RefreshForm();
            // Replaces the designer's fixed From value with the financial year start held in
            // GeneralClass.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            // The To date is today, capped at the financial year end. If today is already past
            // FinyrEnd, the picker shows FinyrEnd, so the default range stays inside that year.
            if (DateTime.Now > GeneralClass.FinyrEnd)
                dtpBillsTo.Value = GeneralClass.FinyrEnd;
            else
                dtpBillsTo.Value = DateTime.Now;
            // Setting Mode moves its selection from none to 0 and raises
            // cbMode_SelectedIndexChanged, which clears cbType and adds the general-mode items.
            // Type is selected only after that, because the Clear would drop any earlier Type
            // selection.
            cbMode.SelectedIndex = 0;
            // Picks the first type, "GR Without Challan" in general mode, so SHOW has a case to
            // run before the user changes anything.
            cbType.SelectedIndex = 0;
        }
        /// <summary>
        /// Clears the grid rows and the Party items. Only Load calls it in this form, before
        /// fillParties binds a list to cbParty.
        /// </summary>
        public void RefreshForm()
        {
            dgvList.Rows.Clear();
            cbParty.Items.Clear();
        }
        /// <summary>
        /// SAVE, MODIFY, DELETE, LIST and PRINT have empty bodies. Calling them through ICommon
        /// does nothing on this form, which only reads and exports data.
        /// </summary>
        public void SAVE()
        {
        }
        public void MODIFY()
        {
        }
        public void DELETE()
        {
        }
        /// <summary>
        /// Closes the form through Form.Close, which raises the closing events before the window
        /// goes away.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }
        public void LIST()
        {
        }
        /// <summary>
        /// Chooses one report builder from the Mode and Type indexes. For example, Mode "OWN
        /// VEHICLE" (index 1) with Type index 2 ("GR Without Challan" in that list) calls
        /// ProcessOwnWithoutChallan. If Type has no selection (-1), no case matches and the grid
        /// keeps the previous report.
        /// </summary>
        public void SHOW()
        {
            // Index 0 is "GENERAL". Any other index, including -1 when nothing is selected, takes
            // the own-vehicle branch.
            if (cbMode.SelectedIndex == 0)
            {
                // These case numbers follow the order in which cbMode_SelectedIndexChanged adds
                // the six general-mode Type items. Reordering either one without the other runs
                // the wrong report.
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        ProcessGrWithoutChallan();
                        break;
                    case 1:
                        ProcessGrWithoutInvoice();
                        break;
                    case 2:
                        ProcessGrWithChallan();
                        break;
                    case 3:
                        ProcessGrWithInvoice();
                        break;
                    case 4:
                        ProcessGrWithChallanAndInvoice();
                        break;
                    case 5:
                        // Case 5 exists only in general mode. The own-vehicle list has four items,
                        // so it has no delivered report.
                        ProcessGrWhichDelivered();
                        break;
                }
            }
            else
            {
                // Own-vehicle cases follow the second item list: 0 Without Invoice, 1 With
                // Invoice, 2 Without Challan, 3 With Challan. This is not the general-mode order,
                // so both places must change together.
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        ProcessOwnVehicleGrWithoutInvoice();
                        break;
                    case 1:
                        ProcessOwnVehicleGrWithInvoice();
                        break;
                    case 2:
                        ProcessOwnWithoutChallan();
                        break;
                    case 3:
                        ProcessOwnGrWithChallan();
                        break;
                }
            }
        }

        public void PRINT()
        {
        }
        /// <summary>
        /// Lists booking dockets in the date range whose GR number appears on no challan line
        /// loaded from the From date onward. It writes five columns: SR, GR No., GR Date, GR Amt.
        /// and Party.
        /// </summary>
        private void ProcessGrWithoutChallan()
        {
            // Index 0 is the "All" item that fillParties puts first. Any other index, including -1
            // before a list is bound, filters by the ledger code of the party text.
            if (cbParty.SelectedIndex == 0)
            {
                // Bookings are joined to mLedger only to get the party name. BETWEEN includes both
                // end dates, and both dates are sent as yyyy-MM-dd text with no time part.
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, Party from tptBookingDocket "
                        + " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode "
                        + " Where DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' "
                        + " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                        + " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            else
            {
                // Finds the ledger code for the chosen party name. Single quotes are doubled so a
                // name such as A'B stays inside the SQL literal as A''B. The second argument names
                // the table being searched.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, Party from tptBookingDocket "
                       + " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode "
                       + " Where DocParty='" + partyCode + "' and DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' "
                       + " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                       + " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            // One booking row per docket row returned, ordered by DocLrNo. That order carries
            // through to the grid because Except keeps it.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL);
            // Challan lines dated on or after From, with no upper bound, so a challan made after
            // the To date still counts as a challan. A challan dated before From is not loaded, so
            // its GR is treated as having no challan.
            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, tSchLrNo as GRNo from tptDocChallanDetails "
                + " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo "
                + " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' "
                + " and tSchChallanDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By tSchLrNo ";
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);
            // Numbers are compared untrimmed here, so "101" and "101 " would count as different
            // GRs. Distinct drops repeated numbers from each list.
            List<string> grBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString()).Distinct().ToList();
            List<string> grChallan = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString()).Distinct().ToList();
            // Except keeps the booking order and drops duplicates. For example, bookings {101,
            // 102, 103} with challans {102, 104} give {101, 103}.
            List<string> gr = grBooking.Except(grChallan).ToList();
            // Each report defines its own column set, so the previous layout is removed completely
            // before these columns are added.
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            // Column positions must match the Cells[n] writes below: 0 SR, 1 GR No., 2 GR Date, 3
            // GR Amt., 4 Party. The Excel export also treats position 2 as a date.
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");

            // SR is centred and kept narrow at 50 pixels.
            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            
            
            // Freezing GR No. also freezes SR to its left, so both stay in view while the user
            // scrolls sideways.
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

          
            // The amount is right-aligned so its digits line up in the column.
            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            dgvList.Columns["DcGRParty"].Width = 575;
            // RwNo is captured by the lambda and counts the rows written so far.
            // AllowUserToAddRows is off in the designer, so there is no new-row placeholder and
            // Rows[RwNo] is the row just added.
            int RwNo = 0;

            // ForEach runs the lambda once per GR in list order. The row index advances only
            // through RwNo.
            gr.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                // SR numbering starts at 1, while RwNo starts at 0.
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // Single needs exactly one booking row for each GR number. Two booking rows with
                // the same DocLrNo would make it throw, where First would take the first of them.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString() == GR).Single();
                // The date is stored as dd/MM/yyyy text, and the Excel export parses this cell
                // again.
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dr["DocGrandTotal"];
                // Two leading spaces pad the party name inside the cell. They are also copied to
                // Excel.
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                RwNo += 1;
            });
            // Adds up column 3 over the data rows only, because the total row is added after this
            // line. An empty cell counts as 0 through Convert.ToDecimal(null). With no GR rows,
            // the total is 0.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            // Math.Round on a decimal rounds halves to even. For example, 10.125 becomes 10.12 and
            // 10.135 becomes 10.14. The total is stored as text.
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            // Only the total row is blue with white text. Its SR cell is left empty and its label
            // sits under GR No.
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists booking dockets in the range whose GR number is on no invoice line dated on or
        /// after From. It also shows vehicle, broker, destination and party bill number taken from
        /// the challan side.
        /// </summary>
        private void ProcessGrWithoutInvoice()
        {
             // mLedger and mDistrict are inner joins, so a docket without a matching party or
             // destination code is left out. The left joins to the challan tables add vehicle and
             // broker names, and a GR on two challan lines comes back as two rows.
             if (cbParty.SelectedIndex == 0)
            {
                //Select GR No
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      "  Where DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            else
            {
                // Same party-code lookup as the other general-mode builders, with single quotes
                // doubled.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      " Where DocParty='" + partyCode + "' " +
                      " and DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' " +
                      " Order By DocLrNo ";
            }
            // This table can hold the same GR more than once, one row per challan line from the
            // left joins.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL); //Select GR List
            
            // Invoice lines dated on or after From, with no upper bound, filtered by the company
            // on tptSaleBdetail. They are used only to build the set of invoiced GR numbers.
            SQL = " Select tptSaleBdetail.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as InvoiceDate, SalbLRNo as GRNo from tptSaleBdetail "
                  + " Join tptSale on tptSaleBdetail.SalbInvoiceNo=tptSale.SalbInvoiceNo "
                  + " Where tptSaleBdetail.CompId='" + GeneralClass.CompID + "' "
                  + " and SalbInvoiceDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By SalbLRNo ";
            DataTable dtInvoice = GeneralClass.SelectionQuery(SQL);//Select Invoice List

            // Both sides are trimmed, so padding in either table does not stop a match.
            List<string> grBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List from GR Table
            List<string> grInvoice = dtInvoice.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List From Invoice Table
            // For example, bookings {101, 102, 103} with invoices {101} give {102, 103}, in
            // booking order.
            List<string> gr = grBooking.Except(grInvoice).ToList();// Fetch List from GR Which are not in Invoice


            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            // Column positions 0 to 10 match the Cells writes below. Vehicle starts at 5 and
            // Party_BillNo sits at 10.
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");
            dgvList.Columns.Add("DcVehicleNo", "VehicleNo");
            dgvList.Columns.Add("DcVehicle_PhoneNo", "Veh_PhoneNo");
            dgvList.Columns.Add("DcBroker", "Broker");
            dgvList.Columns.Add("DcBrokerPhone", "Brok_Phone");
            dgvList.Columns.Add("DcDestination", "Destination");
            dgvList.Columns.Add("DcPartyBillNo", "Party_BillNo");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            // Freezes SR and GR No. for sideways scrolling across the wide layout.
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // These widths add up to far more than the grid width, so this layout scrolls
            // horizontally.
            dgvList.Columns["DcGRParty"].Width = 575;
            dgvList.Columns["DcVehicleNo"].Width = 125;
            dgvList.Columns["DcVehicle_PhoneNo"].Width = 100;
            dgvList.Columns["DcBroker"].Width = 125;
            dgvList.Columns["DcBrokerPhone"].Width = 100;
            dgvList.Columns["DcDestination"].Width = 125;
            dgvList.Columns["DcPartyBillNo"].Width = 150;
            // Index of the next row to fill. It is also the total row index once the loop ends.
            int RwNo = 0;

            gr.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // First is used because the left joins can repeat a GR. Vehicle and broker then
                // come from whichever challan line the query returned first.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).First();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dr["DocGrandTotal"];
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                // A GR with no challan has DBNull in these joined fields, and ToString turns that
                // into an empty string, so the cells show blank.
                dgvList.Rows[RwNo].Cells[5].Value = dr["VehicleNo"].ToString();
                dgvList.Rows[RwNo].Cells[6].Value = dr["Vehicle_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[7].Value = dr["Broker"].ToString();
                dgvList.Rows[RwNo].Cells[8].Value = dr["Broker_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[9].Value = dr["Destination"].ToString();
                dgvList.Rows[RwNo].Cells[10].Value = dr["DocPartyBillNo"].ToString();
                RwNo += 1;
            });

            // Total of GR Amt. over the listed GRs, added before the total row exists.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists booking dockets in the range whose GR number is also on a challan line dated on or
        /// after From. The challan number is shown next to the vehicle and broker details.
        /// </summary>
        private void ProcessGrWithChallan()
        {
            // Booking GR list, challan GR list and their intersection.
            List <string> GrBooking,GrChallan,GrCommon;
           
            // Index 0 is "All". Otherwise the docket query below filters by the party's ledger
            // code.
            if (cbParty.SelectedIndex == 0)
            {
                // Same booking query as the invoice builders, so one GR can appear once per
                // challan line.
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      "  Where DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            else
            {
                // Ledger code for the chosen party name, with single quotes doubled.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      " Where DocParty='" + partyCode + "' " +
                      " and DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' " +
                      " Order By DocLrNo ";
            }
            // Booking rows, possibly repeated per challan line.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL); //Select GR List
            // Challan lines from From onward, with no upper bound, so a challan made after To
            // still places its GR in this report.
            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, tSchLrNo as GRNo from tptDocChallanDetails  "
                + " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo  "
                + " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' "
                + " and tSchChallanDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By tSchLrNo ";
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);
            
			// Trimmed numbers on both sides so padding does not hide a match.
			GrBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List from GR Table
            GrChallan = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List From Challan Table
            // Intersect keeps the booking order. For example, bookings {101, 102, 103} with
            // challans {103, 101} give {101, 103}.
            GrCommon = GrBooking.Intersect(GrChallan).ToList();// Fetch List from GR Which are in Challan
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");
            // Challan No. takes position 5 and pushes Vehicle and the later columns one place to
            // the right, up to Party_BillNo at 11.
            dgvList.Columns.Add("DcChallanNo", "Challan No.");
            dgvList.Columns.Add("DcVehicleNo", "VehicleNo");
            dgvList.Columns.Add("DcVehicle_PhoneNo", "Veh_PhoneNo");
            dgvList.Columns.Add("DcBroker", "Broker");
            dgvList.Columns.Add("DcBrokerPhone", "Brok_Phone");
            dgvList.Columns.Add("DcDestination", "Destination");
            dgvList.Columns.Add("DcPartyBillNo", "Party_BillNo");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Party is narrowed to 375 pixels to make room for the challan column.
            dgvList.Columns["DcGRParty"].Width = 375;
            dgvList.Columns["DcChallanNo"].Width = 175;
            dgvList.Columns["DcChallanNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcVehicleNo"].Width = 125;
            dgvList.Columns["DcVehicle_PhoneNo"].Width = 100;
            dgvList.Columns["DcBroker"].Width = 125;
            dgvList.Columns["DcBrokerPhone"].Width = 100;
            dgvList.Columns["DcDestination"].Width = 125;
            dgvList.Columns["DcPartyBillNo"].Width = 150;
            int RwNo = 0;

            // Writes one grid row per GR found in both lists.
            GrCommon.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // First of the possibly repeated booking rows supplies the date, amount, party and
                // vehicle fields.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).First();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dr["DocGrandTotal"];
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                // Takes the challan number from the first challan line carrying this GR. A GR on
                // several challans shows only one of them. First finds a match because the GR came
                // from the intersection.
                dgvList.Rows[RwNo].Cells[5].Value = dtChallan.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).Select(d => d["ChallanNo"].ToString()).First();
                dgvList.Rows[RwNo].Cells[6].Value = dr["VehicleNo"].ToString();
                dgvList.Rows[RwNo].Cells[7].Value = dr["Vehicle_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[8].Value = dr["Broker"].ToString();
                dgvList.Rows[RwNo].Cells[9].Value = dr["Broker_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[10].Value = dr["Destination"].ToString();
                dgvList.Rows[RwNo].Cells[11].Value = dr["DocPartyBillNo"].ToString();
                RwNo += 1;
            });

            // Sums GR Amt. over the data rows before the total row is added.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists booking dockets in the range whose GR number is also on an invoice line dated on
        /// or after From. The invoice number is shown in the sixth column.
        /// </summary>
        private void ProcessGrWithInvoice()
        {
            // Booking GR list, invoice GR list and their intersection.
            List <string> GrBooking,GrInvoice,GrCommon;
            
            if (cbParty.SelectedIndex == 0)
            {
                // Same left-joined booking query, so a GR can come back once per challan line.
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      "  Where DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            else
            {
                // Ledger code for the chosen party name, with single quotes doubled.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      " Where DocParty='" + partyCode + "' " +
                      " and DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }

            // Booking rows for the range and party.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL); //Select GR List

            // Invoice lines on or after From, with no upper bound, giving invoice number, date and
            // GR.
            SQL = " Select tptSaleBdetail.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as InvoiceDate, SalbLRNo as GRNo from tptSaleBdetail "
                  + " Join tptSale on tptSaleBdetail.SalbInvoiceNo=tptSale.SalbInvoiceNo "
                  + " Where tptSaleBdetail.CompId='" + GeneralClass.CompID + "' "
                  + " and SalbInvoiceDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By SalbLRNo ";
            // Holds invoice rows even though the variable is named dtChallan. Its InvoiceNo column
            // is read below.
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);

			GrBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List from GR Table
            GrInvoice = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List From Invoice Table
            // For example, bookings {101, 102} with invoices {102, 105} give {102}.
            GrCommon = GrBooking.Intersect(GrInvoice).ToList();// Fetch List from GR Which are in Invoice
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");
            // This column keeps the name DcChallanNo but is headed "Invoice No.". The Excel export
            // copies header text, so the sheet shows "Invoice No.".
            dgvList.Columns.Add("DcChallanNo", "Invoice No.");
            dgvList.Columns.Add("DcVehicleNo", "VehicleNo");
            dgvList.Columns.Add("DcVehicle_PhoneNo", "Veh_PhoneNo");
            dgvList.Columns.Add("DcBroker", "Broker");
            dgvList.Columns.Add("DcBrokerPhone", "Brok_Phone");
            dgvList.Columns.Add("DcDestination", "Destination");
            dgvList.Columns.Add("DcPartyBillNo", "Party_BillNo");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcGRParty"].Width = 375;
            // The invoice column uses the same width and centring as the challan column in the
            // challan report.
            dgvList.Columns["DcChallanNo"].Width = 175;
            dgvList.Columns["DcChallanNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcVehicleNo"].Width = 125;
            dgvList.Columns["DcVehicle_PhoneNo"].Width = 100;
            dgvList.Columns["DcBroker"].Width = 125;
            dgvList.Columns["DcBrokerPhone"].Width = 100;
            dgvList.Columns["DcDestination"].Width = 125;
            dgvList.Columns["DcPartyBillNo"].Width = 150;
            int RwNo = 0;

            // One grid row per GR that has both a booking and an invoice line.
            GrCommon.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // The first booking row for the GR supplies date, amount, party and the
                // challan-side vehicle and broker.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).First();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dr["DocGrandTotal"];
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                // First invoice line for the GR supplies the invoice number. A GR on several
                // invoices shows only one.
                dgvList.Rows[RwNo].Cells[5].Value = dtChallan.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).Select(d => d["InvoiceNo"].ToString()).First();
                dgvList.Rows[RwNo].Cells[6].Value = dr["VehicleNo"].ToString();
                dgvList.Rows[RwNo].Cells[7].Value = dr["Vehicle_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[8].Value = dr["Broker"].ToString();
                dgvList.Rows[RwNo].Cells[9].Value = dr["Broker_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[10].Value = dr["Destination"].ToString();
                dgvList.Rows[RwNo].Cells[11].Value = dr["DocPartyBillNo"].ToString();
                RwNo += 1;
            });

            // Total of GR Amt. for the invoiced GRs.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists booking dockets in the range whose GR number is on both a challan line and an
        /// invoice line dated on or after From. Both document numbers are shown.
        /// </summary>
        private void ProcessGrWithChallanAndInvoice()
        {
            // Lists from the three sources.
            List <string> GrBooking,GrInvoice,grChallan;
            // grCommon is booking ∩ challan, and grCommon1 narrows that further by invoice.
            List <string> grCommon,grCommon1;
            
            // Index 0 ("All") leaves out the party condition.
            if (cbParty.SelectedIndex == 0)
            {
                //Select GR No
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      "  Where DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            else
            {
                // Ledger code for the chosen party name, with single quotes doubled.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, mLedger.Party As Party, " +
                      " VehLedgMas.Party as VehicleNo, " +
                      " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, " +
                      " District as Destination, " +
                      " DocPartyBillNo from tptBookingDocket " +
                      " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                      " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode " +
                      " Where DocParty='" + partyCode + "' " +
                      " and DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            // Booking rows, repeated per challan line by the left joins.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL); //Select GR List

            // Challan lines from From onward, used for the challan set and to look up challan
            // numbers.
            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, tSchLrNo as GRNo from tptDocChallanDetails  "
                + " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo  "
                + " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' "
                + " and tSchChallanDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By tSchLrNo ";
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);

            // Invoice lines from From onward, used for the invoice set and to look up invoice
            // numbers.
            SQL = " Select tptSaleBdetail.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as InvoiceDate, SalbLRNo as GRNo from tptSaleBdetail "
                  + " Join tptSale on tptSaleBdetail.SalbInvoiceNo=tptSale.SalbInvoiceNo "
                  + " Where tptSaleBdetail.CompId='" + GeneralClass.CompID + "' "
                  + " and SalbInvoiceDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By SalbLRNo ";
            DataTable dtInvoice = GeneralClass.SelectionQuery(SQL);
            // Each list is trimmed and de-duplicated, so the intersections compare clean GR
            // numbers.
            GrBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List from GR Table
            grChallan = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List From Challan Table
            GrInvoice = dtInvoice.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List From Invoice Table

            // First narrowing. For example, bookings {101, 102, 103} with challans {101, 103} give
            // {101, 103}.
            grCommon = GrBooking.Intersect(grChallan).ToList();// Fetch List from GR Which are in Challan
            // Second narrowing. For example, {101, 103} with invoices {103} give {103}, keeping
            // booking order.
            grCommon1 = grCommon.Intersect(GrInvoice).ToList();// Fetch List from GR Which are in Invoice
            
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");
            // Challan No. at position 5 and Invoice No. at 6 push Vehicle through Party_BillNo to
            // positions 7 to 12.
            dgvList.Columns.Add("DcChallanNo", "Challan No.");
            dgvList.Columns.Add("DcInvoiceNo", "Invoice No.");
            dgvList.Columns.Add("DcVehicleNo", "VehicleNo");
            dgvList.Columns.Add("DcVehicle_PhoneNo", "Veh_PhoneNo");
            dgvList.Columns.Add("DcBroker", "Broker");
            dgvList.Columns.Add("DcBrokerPhone", "Brok_Phone");
            dgvList.Columns.Add("DcDestination", "Destination");
            dgvList.Columns.Add("DcPartyBillNo", "Party_BillNo");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Party narrows to 250 pixels here because two document columns are shown.
            dgvList.Columns["DcGRParty"].Width = 250;
            dgvList.Columns["DcChallanNo"].Width = 150;
            dgvList.Columns["DcInvoiceNo"].Width = 150;
            dgvList.Columns["DcChallanNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcInvoiceNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcVehicleNo"].Width = 125;
            dgvList.Columns["DcVehicle_PhoneNo"].Width = 100;
            dgvList.Columns["DcBroker"].Width = 125;
            dgvList.Columns["DcBrokerPhone"].Width = 100;
            dgvList.Columns["DcDestination"].Width = 125;
            dgvList.Columns["DcPartyBillNo"].Width = 150;
            int RwNo = 0;

            // One grid row per GR found in all three sources.
            grCommon1.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // The first booking row supplies date, amount, party and vehicle details.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).First();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dr["DocGrandTotal"];
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                // First challan line with this GR. It always finds one because the GR passed the
                // challan intersection.
                dgvList.Rows[RwNo].Cells[5].Value = dtChallan.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).Select(d => d["ChallanNo"].ToString()).First();
                // First invoice line with this GR. It always finds one because the GR passed the
                // invoice intersection.
                dgvList.Rows[RwNo].Cells[6].Value = dtInvoice.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).Select(d => d["InvoiceNo"].ToString()).First();   
                dgvList.Rows[RwNo].Cells[7].Value = dr["VehicleNo"].ToString();
                dgvList.Rows[RwNo].Cells[8].Value = dr["Vehicle_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[9].Value = dr["Broker"].ToString();
                dgvList.Rows[RwNo].Cells[10].Value = dr["Broker_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[11].Value = dr["Destination"].ToString();
                dgvList.Rows[RwNo].Cells[12].Value = dr["DocPartyBillNo"].ToString();
                RwNo += 1;
            });

            // GR Amt. total for the rows written, added before the total row.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;

        }
        /// <summary>
        /// Lists own-vehicle LR lines whose InvoiceNo is empty and Available is 1, for the current
        /// company and financial year code. It ignores the From and To pickers and does no set
        /// comparison.
        /// </summary>
        private void ProcessOwnVehicleGrWithoutInvoice()
        {
            // Holds the LR lines exactly as the query returns them.
            DataTable dtVehicle;
            // Index 0 ("All") leaves out the party condition.
            if (cbParty.SelectedIndex == 0)
            {
                // The amount is worked out in SQL as freight + labour + detention, and under SQL
                // rules a NULL in any of the three makes the sum NULL. Rows come sorted by booking
                // date, then LR number.
                SQL = " Select LRNo, tptVehBookingSelf.VehBookingDdate as LRDate, (VehFreight+VehLabour+VehDetention) as "
                        + " GrandTotal,  mLedger.Party as Party from tptLrDetailVehBookSelf "
                        + " Join tptVehBookingSelf on tptLrDetailVehBookSelf.VehBookingNo=tptVehBookingSelf.VehBookingNo "
                        + " Join mLedger on tptLrDetailVehBookSelf.Party=mLedger.LdgCode "
                        + " Where InvoiceNo='' and Available=1 and tptLrDetailVehBookSelf.CompID='" + GeneralClass.CompID
                        + "' and tptLrDetailVehBookSelf.FnYrCode='" + GeneralClass.FnYrCode
                        + "' Order by VehBookingDdate, LRNo ";
            }
            else
            {
                // Filters on the party name itself, with single quotes doubled, instead of looking
                // up a ledger code.
                SQL = " Select LRNo, tptVehBookingSelf.VehBookingDdate as LRDate, (VehFreight+VehLabour+VehDetention) as "
                        + " GrandTotal,  mLedger.Party as Party from tptLrDetailVehBookSelf "
                        + " Join tptVehBookingSelf on tptLrDetailVehBookSelf.VehBookingNo=tptVehBookingSelf.VehBookingNo "
                        + " Join mLedger on tptLrDetailVehBookSelf.Party=mLedger.LdgCode "
                        + " Where InvoiceNo='' and Available=1 and tptLrDetailVehBookSelf.CompID='" + GeneralClass.CompID
                        + "' and tptLrDetailVehBookSelf.FnYrCode='" + GeneralClass.FnYrCode + "' and mLedger.Party='" + cbParty.Text.Replace("'", "''") + "' "
                        + " Order by VehBookingDdate, LRNo ";
            }
            // The rows come back in the query's date and LR order.
            dtVehicle = GeneralClass.SelectionQuery(SQL);
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;


            // This layout freezes no column.
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Party gets 575 pixels because only five columns are shown.
            dgvList.Columns["DcGRParty"].Width = 575;
            int RwNo = 0;
            // Copies query rows one for one. When the loop ends, RwNo equals the row count, so the
            // total row below is added at index RwNo. For example, 3 rows fill indexes 0 to 2 and
            // the total goes at 3.
            for (RwNo = 0; RwNo < dtVehicle.Rows.Count; RwNo++)
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                // Fields are read by position, so the SELECT order matters: 0 LRNo, 1 LRDate, 2
                // GrandTotal, 3 Party.
                dgvList.Rows[RwNo].Cells[1].Value = dtVehicle.Rows[RwNo][0].ToString();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dtVehicle.Rows[RwNo][1]).ToString("dd/MM/yyyy");
                // The amount is stored as text here, and the total parses it back to decimal.
                dgvList.Rows[RwNo].Cells[3].Value = dtVehicle.Rows[RwNo][2].ToString();
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dtVehicle.Rows[RwNo][3].ToString();
            }
            // The sum goes through Convert.ToDecimal, so it keeps decimal precision. A total row
            // value that is not a number throws here.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists own-vehicle LR lines that carry an InvoiceNo and have Available set to 0, for the
        /// current company and financial year code. Like the without-invoice list, it ignores the
        /// date pickers.
        /// </summary>
        private void ProcessOwnVehicleGrWithInvoice()
        {
            DataTable dtVehicle;
            // Index 0 ("All") leaves out the party condition.
            if (cbParty.SelectedIndex == 0)
            {
                // Adds InvoiceNo as the fifth selected field, read by position 4 below.
                SQL = " Select LRNo, tptVehBookingSelf.VehBookingDdate as LRDate, (VehFreight+VehLabour+VehDetention) as "
                       + " GrandTotal,  mLedger.Party as Party, InvoiceNo from tptLrDetailVehBookSelf "
                       + " Join tptVehBookingSelf on tptLrDetailVehBookSelf.VehBookingNo=tptVehBookingSelf.VehBookingNo "
                       + " Join mLedger on tptLrDetailVehBookSelf.Party=mLedger.LdgCode "
                       + " Where InvoiceNo !='' and Available=0 and tptLrDetailVehBookSelf.CompID='" + GeneralClass.CompID
                       + "' and tptLrDetailVehBookSelf.FnYrCode='" + GeneralClass.FnYrCode
                       + "' Order by VehBookingDdate, LRNo ";
            }
            else
            {
                // Filters on the party name, with single quotes doubled.
                SQL = " Select LRNo, tptVehBookingSelf.VehBookingDdate as LRDate, (VehFreight+VehLabour+VehDetention) as "
                        + " GrandTotal,  mLedger.Party as Party, InvoiceNo from tptLrDetailVehBookSelf "
                        + " Join tptVehBookingSelf on tptLrDetailVehBookSelf.VehBookingNo=tptVehBookingSelf.VehBookingNo "
                        + " Join mLedger on tptLrDetailVehBookSelf.Party=mLedger.LdgCode "
                        + " Where InvoiceNo !='' and Available=0 and tptLrDetailVehBookSelf.CompID='" + GeneralClass.CompID
                        + "' and tptLrDetailVehBookSelf.FnYrCode='" + GeneralClass.FnYrCode + "' and mLedger.Party='" + cbParty.Text.Replace("'", "''") + "' "
                        + " Order by VehBookingDdate, LRNo ";
            }
            dtVehicle = GeneralClass.SelectionQuery(SQL);
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");
            // Invoice No. is column 5. It has no width or alignment set, so it keeps the grid
            // defaults.
            dgvList.Columns.Add("DcInvoiceNo", "Invoice No");
            

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;


            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Party narrows to 375 pixels to leave room for the invoice column.
            dgvList.Columns["DcGRParty"].Width = 375;
            int RwNo = 0;
            // Same one-for-one copy as the without-invoice list. RwNo ends at the row count.
            for (RwNo = 0; RwNo < dtVehicle.Rows.Count; RwNo++)
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = dtVehicle.Rows[RwNo][0].ToString();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dtVehicle.Rows[RwNo][1]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dtVehicle.Rows[RwNo][2].ToString();
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dtVehicle.Rows[RwNo][3].ToString();
                // The invoice number gets the same two-space padding as the party name.
                dgvList.Rows[RwNo].Cells[5].Value = "  " + dtVehicle.Rows[RwNo][4].ToString();
            }
            // Total of the text amounts, parsed back to decimal.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists own-vehicle bookings in the date range whose GR number is on a challan line dated
        /// on or after From. It shows the challan number, vehicle, destination and party bill
        /// number, but no broker columns.
        /// </summary>
        private void ProcessOwnGrWithChallan()
        {
            // Booking GR list, challan GR list and their intersection.
            List <string> GrBooking,GrChallan,GrCommon;
            if (cbParty.SelectedIndex == 0)
            {
                // The vehicle ledger comes through left joins on the challan, so one booking row
                // appears per challan line. The first of them is used below.
                SQL = " Select VehGrNo as GRNo, VehBookingDdate as GRDate, VehFreight+VehDetention+VehLabour as GrandTotal, mLedger.Party As Party, "+

					" VehLedgMas.Party as VehicleNo, VehLedgMas.Phone as Vehicle_PhoneNo, District as Destination, " +
					" VehPartyBillNo as PartyBillNo from tptVehBookingSelf "+
					" Join mLedger on tptVehBookingSelf.VehParty=mLedger.LdgCode "+
					" Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptVehBookingSelf.VehGrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Where VehBookingDdate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptVehBookingSelf.CompId='" + GeneralClass.CompID + "' Order By VehGrNo ";
            }
            else
            {
                // Ledger code for the chosen party name. It is matched below against VehParty on
                // tptVehBookingSelf.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select VehGrNo as GRNo, VehBookingDdate as GRDate, VehFreight+VehDetention+VehLabour as GrandTotal, mLedger.Party As Party, "+

					" VehLedgMas.Party as VehicleNo, VehLedgMas.Phone as Vehicle_PhoneNo, District as Destination, " +
					" VehPartyBillNo as PartyBillNo from tptVehBookingSelf "+
					" Join mLedger on tptVehBookingSelf.VehParty=mLedger.LdgCode "+
					" Join mDistrict on tptVehBookingSelf.VehToStn=mDistrict.DstCode" +
                      " Left Join tptDocChallanDetails on tptVehBookingSelf.VehGrNo=tptDocChallanDetails.tSchLrNo " +
                      " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo " +
                      " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode " +
                      " Where VehBookingDdate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' " +
                      " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                      " and tptVehBookingSelf.CompId='" + GeneralClass.CompID + "' and tptVehBookingSelf.VehParty='" + partyCode + "' Order By VehGrNo ";
            }
            // Booking rows, repeated per challan line.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL); //Select GR List
            // Challan lines from From onward, with no upper bound. This is the same challan source
            // the general-mode builders use.
            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, tSchLrNo as GRNo from tptDocChallanDetails "
                + " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo "
                + " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' "
                + " and tSchChallanDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By tSchLrNo ";
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);

			GrBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List from GR Table
            GrChallan = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList(); // List From Challan Table
            // For example, bookings {201, 202} with challans {202} give {202}.
            GrCommon = GrBooking.Intersect(GrChallan).ToList();// Fetch List from GR Which are in Challan
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();

            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");
            // Challan No. is column 5, followed by Vehicle, phone, Destination and Party_BillNo at
            // 6 to 9.
            dgvList.Columns.Add("DcChallanNo", "Challan No.");
            dgvList.Columns.Add("DcVehicleNo", "VehicleNo");
            dgvList.Columns.Add("DcVehicle_PhoneNo", "Veh_PhoneNo");
            dgvList.Columns.Add("DcDestination", "Destination");
            dgvList.Columns.Add("DcPartyBillNo", "Party_BillNo");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            // Freezes SR and GR No. for sideways scrolling.
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcGRParty"].Width = 375;
            dgvList.Columns["DcChallanNo"].Width = 175;
            dgvList.Columns["DcChallanNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcVehicleNo"].Width = 125;
            dgvList.Columns["DcVehicle_PhoneNo"].Width = 100;
            dgvList.Columns["DcDestination"].Width = 125;
            dgvList.Columns["DcPartyBillNo"].Width = 150;
            int RwNo = 0;
            // One grid row per own-vehicle GR that has a challan.
            GrCommon.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // Looks up the booking row. Its amount field is GrandTotal here, not DocGrandTotal
                // as in the general-mode reports.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).First();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells[3].Value = dr["GrandTotal"];
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                // First challan number recorded for this GR. It exists because the GR is in the
                // intersection.
                dgvList.Rows[RwNo].Cells[5].Value = dtChallan.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).Select(d => d["ChallanNo"].ToString()).First();
                dgvList.Rows[RwNo].Cells[6].Value = dr["VehicleNo"].ToString();
                dgvList.Rows[RwNo].Cells[7].Value = dr["Vehicle_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells[8].Value = dr["Destination"].ToString();
                // This query aliases the party bill number as PartyBillNo.
                dgvList.Rows[RwNo].Cells[9].Value = dr["PartyBillNo"].ToString();
                RwNo += 1;
            });

            // Total of GR Amt. over the listed GRs.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists own-vehicle bookings in the date range whose GR number is on no challan line dated
        /// on or after From. It uses the same five-column layout as the general without-challan
        /// report.
        /// </summary>
        private void ProcessOwnWithoutChallan()
        {
            // Index 0 ("All") leaves out the party condition.
            if (cbParty.SelectedIndex == 0)
            {
                // No challan joins here, so the booking rows come from tptVehBookingSelf and
                // mLedger alone.
                SQL = " Select VehGrNo as GRNo, VehBookingDdate as GRDate, VehFreight+VehDetention+VehLabour as GrandTotal, Party from tptVehBookingSelf  "
                + " Join mLedger on tptVehBookingSelf.VehParty=mLedger.LdgCode  "
                + " Where VehBookingDdate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                + " and tptVehBookingSelf.CompId='" + GeneralClass.CompID + "' Order By VehGrNo ";
            }
            else
            {
                // Ledger code for the chosen party name, with single quotes doubled.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                SQL = " Select VehGrNo as GRNo, VehBookingDdate as GRDate, VehFreight+VehDetention+VehLabour as GrandTotal, Party from tptVehBookingSelf  "
                + " Join mLedger on tptVehBookingSelf.VehParty=mLedger.LdgCode  "
                + " Where VehBookingDdate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                + " and tptVehBookingSelf.CompId='" + GeneralClass.CompID + "' and VehParty='" + partyCode + "' Order By VehGrNo ";
            }
            // Own-vehicle booking rows ordered by VehGrNo.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL); //Select GR List
            // Challan lines from From onward, used only for their GR numbers.
            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, tSchLrNo as GRNo from tptDocChallanDetails "
                + " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo "
                + " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' "
                + " and tSchChallanDate >= '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' Order By tSchLrNo ";
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);

			// Untrimmed values are compared, so padding on either side keeps a GR in the result.
			List <string> grBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString()).Distinct().ToList();
            List <string> grChallan = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString()).Distinct().ToList();
            // For example, bookings {201, 202, 203} with challans {203} give {201, 202}.
            List <string> gr = grBooking.Except(grChallan).ToList();
            
			dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcGRParty", "Party");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;


            // Freezes SR and GR No.
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;


            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvList.Columns["DcGRParty"].Width = 575;
            // Row index, and the total row index once the loop ends.
            int RwNo = 0;

            gr.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                dgvList.Rows[RwNo].Cells[1].Value = GR;
                // Single needs exactly one booking row per VehGrNo. Repeated rows for one GR
                // number would make it throw.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString() == GR).Single();
                dgvList.Rows[RwNo].Cells[2].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                // The amount field is GrandTotal, the freight + detention + labour sum from the
                // query.
                dgvList.Rows[RwNo].Cells[3].Value = dr["GrandTotal"];
                dgvList.Rows[RwNo].Cells[4].Value = "  " + dr["Party"].ToString();
                RwNo += 1;
            });

            // Total of the listed amounts, added before the total row.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells[3].Value)));
            dgvList.Rows.Add();
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            dgvList.Rows[RwNo].Cells[3].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;
        }
        /// <summary>
        /// Lists delivered GRs (DocDelevery = 1) that also appear on a challan line. It shows
        /// delivery dates, vehicle and broker details, and sums freight, advance, additions and
        /// deductions as well as the GR amount.
        /// </summary>
        private void ProcessGrWhichDelivered()
        {
            // Index 0 ("All") filters the delivery date range on DocUrDate.
            if (cbParty.SelectedIndex == 0)
            {
                // The inner join to tptBookingDocketDelvDet keeps only dockets with delivery
                // detail rows. Advance adds the two advance fields and the fuel paid, AdditionInUR
                // adds five charge fields, and DeductInUR adds the shortage and damage deductions.
                SQL = " Select DocUrNo as URNo, DocUrDate as URDate, DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, DocArrivalDate, "
                        + " DocUnloadingDate, DocDeleveryDoneBy, mLedger.Party As Party, tptDocChallanDetails.tSchChallanNo as ChallanNo, VehLedgMas.Party as VehicleNo,  "
                        + " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, District as Destination, "
                        + " tSchFreightVeh as FreightVeh, (tSchAdvanceVeh+tSchAdvanceVehCash+tSchFeulPaid) as Advance, "
                        + " (DocUrLoadingAmt+DocUrUnLoadAmt+DocUrDetenAmt+DocUrExtraAmt+DocUrOthCharges) as AdditionInUR, "
                        + " (DocUrDeducAmtShort+DocUrDeducAmtDiamage) as DeductInUR "
                        + " from tptBookingDocket  "
                        + " Join tptBookingDocketDelvDet on tptBookingDocket.DocBookingNo=tptBookingDocketDelvDet.DocBookingNo "
                        + " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode "
                        + " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode "
                        + " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo "
                        + " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo "
                        + " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode "
                        + " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode "
                        + " Where DocDelevery=1 and DocUrDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd")
                        + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tptBookingDocket.CompId='"
                        + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            else
            {
                // Ledger code for the chosen party name, with single quotes doubled.
                string partyCode = GeneralClass.FindCode("Select LdgCode from mLedger Where Party='" + cbParty.Text.Replace("'", "''") + "' ", "mLedger");
                // Unlike the all-parties query, this one limits the From and To range by
                // DocBookingDate, so the pickers mean booking dates when a party is chosen.
                SQL = " Select DocUrNo as URNo, DocUrDate as URDate, DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, DocArrivalDate, "
                        + " DocUnloadingDate, DocDeleveryDoneBy, mLedger.Party As Party, tptDocChallanDetails.tSchChallanNo as ChallanNo, VehLedgMas.Party as VehicleNo,  "
                        + " VehLedgMas.Phone as Vehicle_PhoneNo, BrokLedgMas.Party as Broker, BrokLedgMas.Phone as Broker_PhoneNo, District as Destination, "
                        + " tSchFreightVeh as FreightVeh, (tSchAdvanceVeh+tSchAdvanceVehCash+tSchFeulPaid) as Advance, "
                        + " (DocUrLoadingAmt+DocUrUnLoadAmt+DocUrDetenAmt+DocUrExtraAmt+DocUrOthCharges) as AdditionInUR, "
                        + " (DocUrDeducAmtShort+DocUrDeducAmtDiamage) as DeductInUR "
                        + " from tptBookingDocket  "
                        + " Join tptBookingDocketDelvDet on tptBookingDocket.DocBookingNo=tptBookingDocketDelvDet.DocBookingNo "
                        + " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode "
                        + " Join mDistrict on tptBookingDocket.DocToStn=mDistrict.DstCode "
                        + " Left Join tptDocChallanDetails on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo "
                        + " Left Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo "
                        + " Left Join mLedger as VehLedgMas on tptDocChallan.tSchVehCode=VehLedgMas.LdgCode "
                        + " Left Join mLedger as BrokLedgMas on tptDocChallan.tSchBrokCode=BrokLedgMas.LdgCode "
                        + " Where DocDelevery=1 and DocParty='" + partyCode + "' "
                        + " and DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' "
                        + " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                        + " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By DocLrNo ";
            }
            // Delivered booking rows, one per challan line from the left joins.
            DataTable dtBooking = GeneralClass.SelectionQuery(SQL);
            // Lower bound for the challan query: the earliest GR date among the loaded rows, or
            // From when nothing was loaded. For example, if the oldest delivered GR is ten days
            // before From, challans from those ten days are loaded too.
            DateTime dtMinDocDate = dtBooking.Rows.Count > 0 ? dtBooking.AsEnumerable().Select(d => Convert.ToDateTime(d["GRDate"])).Min() : dtpBillsFrom.Value;
            // Challan lines dated on or after that bound, with no upper limit.
            SQL = " Select tptDocChallanDetails.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, tSchLrNo as GRNo from tptDocChallanDetails  "
                + " Join tptDocChallan on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo "
                + " Where tptDocChallan.CompId='" + GeneralClass.CompID + "' "
                + " and tSchChallanDate >= '" + dtMinDocDate.ToString("yyyy-MM-dd") + "' Order By tSchLrNo ";
            // Used for the challan set and to look up challan numbers.
            DataTable dtChallan = GeneralClass.SelectionQuery(SQL);

            List<string> grBooking = dtBooking.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList();
            List<string> grChallan = dtChallan.AsEnumerable().Select(d => d["GRNo"].ToString().Trim()).Distinct().ToList();
            // Intersect keeps only delivered GRs that have a loaded challan line, in booking
            // order.
            List<string> gr = grBooking.Intersect(grChallan).ToList();
            dgvList.Rows.Clear();
            dgvList.Columns.Clear();
            //Define Columns
            dgvList.Columns.Add("DcSr", "SR");
            // The U.R. columns sit at positions 1 and 2. The total label written to Cells[1] below
            // therefore appears under "U.R. No.", and the Excel export's date handling at position
            // 2 applies to U.R.Date.
            dgvList.Columns.Add("DcUrNo", "U.R. No.");
            dgvList.Columns.Add("DcUrDate", "U.R.Date");
            dgvList.Columns.Add("DcGRNo", "GR No.");
            dgvList.Columns.Add("DcGRDate", "GR Date");
            dgvList.Columns.Add("DcGRAmt", "GR Amt.");
            dgvList.Columns.Add("DcArrival", "Arrival Date");
            dgvList.Columns.Add("DcUnloading", "UnLoad. Date");
            dgvList.Columns.Add("DcDeliveryDoneBy", "Delevery By");
            dgvList.Columns.Add("DcGRParty", "Party");
            dgvList.Columns.Add("DcChallanNo", "Challan No.");
            dgvList.Columns.Add("DcVehicleNo", "VehicleNo");
            dgvList.Columns.Add("DcVehicle_PhoneNo", "Veh_PhoneNo");
            dgvList.Columns.Add("DcBroker", "Broker");
            dgvList.Columns.Add("DcBrokerPhone", "Brok_Phone");
            dgvList.Columns.Add("DcDestination", "Destination");
            dgvList.Columns.Add("DcFreightVeh", "FreightVeh");
            dgvList.Columns.Add("DcAdvance", "Advance");
            dgvList.Columns.Add("DcAdditionInUR", "AdditionInUR");
            dgvList.Columns.Add("DcDeductInUR", "DeductInUR");

            dgvList.Columns["DcSr"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcSr"].Width = 50;
            // GR No. is at position 3, so freezing it also freezes SR, U.R. No. and U.R.Date.
            dgvList.Columns["DcGRNo"].Frozen = true;
            dgvList.Columns["DcGRNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcGRAmt"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcGRParty"].Width = 250;
            dgvList.Columns["DcChallanNo"].Width = 175;
            dgvList.Columns["DcChallanNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;            
            dgvList.Columns["DcVehicleNo"].Width = 125;
            dgvList.Columns["DcVehicle_PhoneNo"].Width = 100;
            dgvList.Columns["DcBroker"].Width = 200;
            dgvList.Columns["DcBrokerPhone"].Width = 100;
            dgvList.Columns["DcDestination"].Width = 125;
            dgvList.Columns["DcArrival"].Width = 125;
            dgvList.Columns["DcUnloading"].Width = 125;
            // Vehicle is centred, while the four money columns are right-aligned.
            dgvList.Columns["DcVehicleNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvList.Columns["DcFreightVeh"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcAdvance"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcAdditionInUR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns["DcDeductInUR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Row index for the writes, and the total row index once the loop ends.
            int RwNo = 0;

            gr.ToArray().ToList().ForEach(GR =>
            {
                dgvList.Rows.Add();
                dgvList.Rows[RwNo].Cells[0].Value = RwNo + 1;
                // Cells are addressed by column name, so the column order can change without
                // breaking these writes. Only the SR cell and the total label still use positions.
                dgvList.Rows[RwNo].Cells["DcGRNo"].Value = GR;
                // The first booking row for this GR supplies every field. Repeats caused by extra
                // challan lines are skipped.
                DataRow dr = dtBooking.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).First();
                dgvList.Rows[RwNo].Cells["DcGRDate"].Value = Convert.ToDateTime(dr["GRDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells["DcUrNo"].Value = dr["URNo"].ToString();
                // The U.R. date is shown as dd/MM/yyyy.
                dgvList.Rows[RwNo].Cells["DcUrDate"].Value = Convert.ToDateTime(dr["URDate"]).ToString("dd/MM/yyyy");
                dgvList.Rows[RwNo].Cells["DcGRAmt"].Value = dr["DocGrandTotal"];
                // Arrival and unloading keep their time of day, as dd/MM/yyyy HH:mm.
                dgvList.Rows[RwNo].Cells["DcArrival"].Value = Convert.ToDateTime(dr["DocArrivalDate"]).ToString("dd/MM/yyyy HH:mm");
                dgvList.Rows[RwNo].Cells["DcUnloading"].Value = Convert.ToDateTime(dr["DocUnloadingDate"]).ToString("dd/MM/yyyy HH:mm");
                dgvList.Rows[RwNo].Cells["DcDeliveryDoneBy"].Value = dr["DocDeleveryDoneBy"].ToString();
                dgvList.Rows[RwNo].Cells["DcGRParty"].Value = "  " + dr["Party"].ToString();
                // First challan number loaded for this GR. A match exists because the GR is in the
                // intersection.
                dgvList.Rows[RwNo].Cells["DcChallanNo"].Value = dtChallan.AsEnumerable().Where(r => r["GRNo"].ToString().Trim() == GR.Trim()).Select(d => d["ChallanNo"].ToString()).First();
                dgvList.Rows[RwNo].Cells["DcVehicleNo"].Value = dr["VehicleNo"].ToString();
                dgvList.Rows[RwNo].Cells["DcVehicle_PhoneNo"].Value = dr["Vehicle_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells["DcBroker"].Value = dr["Broker"].ToString();
                dgvList.Rows[RwNo].Cells["DcBrokerPhone"].Value = dr["Broker_PhoneNo"].ToString();
                dgvList.Rows[RwNo].Cells["DcDestination"].Value = dr["Destination"].ToString();
                // The four money fields are stored as text, and the totals below parse them back.
                dgvList.Rows[RwNo].Cells["DcFreightVeh"].Value = dr["FreightVeh"].ToString();
                dgvList.Rows[RwNo].Cells["DcAdvance"].Value = dr["Advance"].ToString();
                dgvList.Rows[RwNo].Cells["DcAdditionInUR"].Value = dr["AdditionInUR"].ToString();
                dgvList.Rows[RwNo].Cells["DcDeductInUR"].Value = dr["DeductInUR"].ToString();
                RwNo += 1;
            });

            // Five separate totals over the data rows, computed before the total row exists. Each
            // sum converts the cell values with Convert.ToDecimal.
            decimal Total = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells["DcGRAmt"].Value)));
            decimal FreghtVeh = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells["DcFreightVeh"].Value)));
            decimal Advance = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells["DcAdvance"].Value)));
            decimal Addition = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells["DcAdditionInUR"].Value)));
            decimal Deduction = Convert.ToDecimal(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDecimal(r.Cells["DcDeductInUR"].Value)));
            dgvList.Rows.Add();
            // Position 1 here is DcUrNo, so the label sits in the U.R. No. column.
            dgvList.Rows[RwNo].Cells[1].Value = " T O T A L ";
            // Each of the five totals is rounded to two places with half-to-even rounding and
            // stored as text.
            dgvList.Rows[RwNo].Cells["DcGRAmt"].Value = Math.Round(Total, 2).ToString();
            dgvList.Rows[RwNo].Cells["DcFreightVeh"].Value = Math.Round(FreghtVeh, 2).ToString();
            dgvList.Rows[RwNo].Cells["DcAdvance"].Value = Math.Round(Advance, 2).ToString();
            dgvList.Rows[RwNo].Cells["DcAdditionInUR"].Value = Math.Round(Addition, 2).ToString();
            dgvList.Rows[RwNo].Cells["DcDeductInUR"].Value = Math.Round(Deduction, 2).ToString();
            dgvList.Rows[RwNo].DefaultCellStyle.BackColor = Color.Blue;
            dgvList.Rows[RwNo].DefaultCellStyle.ForeColor = Color.White;


        }
        /// <summary>
        /// KeyPreview is on in the designer, so the form sees key presses from its controls. Enter
        /// becomes Tab and moves focus by TabIndex: Mode, Type, Party, From, To, then the grid.
        /// </summary>
        private void frmGrLrRegister_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
                System.Windows.Forms.SendKeys.Send("{TAB}");
        }
        /// <summary>
        /// Pressing Enter in the To picker runs the report, so the usual flow is to move with Enter
        /// through the fields and then press it once more here. Keys.Return and Keys.Enter are the
        /// same value.
        /// </summary>
        private void dtpBillsTo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                this.SHOW();
            }
        }
        /// <summary>
        /// Rebuilds the Type list for the chosen mode. The item order is the case order in SHOW.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Skips rebuilding when Mode has no selection.
            if (cbMode.SelectedIndex >= 0)
            {
                // Clearing drops the current Type selection. After the user changes mode, SHOW
                // does nothing until a type is chosen again.
                cbType.Items.Clear();

                if (cbMode.SelectedIndex == 0)
                {

                    // General-mode order 0 to 5, matching the first switch in SHOW.
                    cbType.Items.Add("GR Without Challan");
                    cbType.Items.Add("GR Without Invoice");
                    cbType.Items.Add("GR With Challan");
                    cbType.Items.Add("GR With Invoice");
                    cbType.Items.Add("GR With Challan & Invoice");
                    cbType.Items.Add("GR Which Delivered");

                }
                else
                {
                    // Own-vehicle order 0 to 3, matching the second switch in SHOW. It differs
                    // from the general order.
                    cbType.Items.Add("GR Without Invoice");
                    cbType.Items.Add("GR With Invoice");
                    cbType.Items.Add("GR Without Challan");
                    cbType.Items.Add("GR With Challan");                     
                    
                }
            }
        }
        /// <summary>
        /// The Party list is rebuilt each time focus leaves the Type combo.
        /// </summary>
        private void cbType_Leave(object sender, System.EventArgs e)
        {
            // The list reflects the mode, and in general mode the dates, at this moment. Changing
            // dates later does not rebuild it until Type is left again.
            fillParties();
        }
        /// <summary>
        /// Loads distinct party names for the current mode into cbParty, with "All" at the top.
        /// </summary>
        private void fillParties()
        {
            DataTable dtParty;
            List<string> Party;
            // General mode takes party names from dockets in the date range; only the Party field
            // of the selected columns is used. Own-vehicle mode takes names from
            // tptLrDetailVehBookSelf for the company and financial year code, without dates.
            if (cbMode.SelectedIndex == 0)
                SQL = " Select DocLrNo as GRNo, DocLrDate as GRDate, DocGrandTotal, Party from tptBookingDocket "
                       + " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode "
                       + " Where DocBookingDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' "
                       + " and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' "
                       + " and tptBookingDocket.CompId='" + GeneralClass.CompID + "' Order By Party ";
            else
                SQL = " Select mLedger.Party as Party from tptLrDetailVehBookSelf "
                       + " Join mLedger on tptLrDetailVehBookSelf.Party=mLedger.LdgCode "
                       + " Where tptLrDetailVehBookSelf.CompID='" + GeneralClass.CompID + "' and tptLrDetailVehBookSelf.FnYrCode='" + GeneralClass.FnYrCode + "' Order By Party ";
	
            // One row per docket or LR line, so a party repeats once per document.
            dtParty = GeneralClass.SelectionQuery(SQL);
            // Distinct keeps the first of each name in order, so the list stays sorted as the SQL
            // ORDER BY Party returned it.
            Party = dtParty.AsEnumerable().Select(d => d["Party"].ToString()).Distinct().ToList();
            List<string> lstParty = new List<string>();
            // Every report builder tests SelectedIndex == 0 for this item to mean no party filter.
            lstParty.Add("All");
            lstParty.AddRange(Party);
            // Clearing DataSource before assigning a new list unbinds the old one, so the combo
            // shows the new items.
            cbParty.DataSource = null;
            cbParty.DataSource = lstParty;
            // Selects "All", so the next report covers every party unless the user picks one.
            cbParty.SelectedIndex = 0;

        }
        /// <summary>
        /// Writes the grid's current headers and cells to the first sheet of a new Excel workbook,
        /// then saves it under the chosen file name.
        /// </summary>
        private void btnExportToExcel_Click(object sender, System.EventArgs e)
        {
            SaveFileDialog svDialog = new SaveFileDialog();
            // The filter lists the three extensions as one entry. The chosen name decides the save
            // format further down.
            svDialog.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
            if (svDialog.ShowDialog() == DialogResult.OK)
            {
                // Starts an Excel instance through COM interop. This needs Excel installed on the
                // machine.
                Excel.Application application = new Excel.Application();
                if (application == null)
                    MessageBox.Show("Excel is not properly installed!!");
                else
                {
                    Excel.Workbook workbook;
                    // Only index 0 of this six-slot array is ever filled or released.
                    Excel.Worksheet[] worksheet = new Excel.Worksheet[6];
                    object range1 = System.Reflection.Missing.Value;
                    // Missing.Value fills the optional template argument, so Excel creates a
                    // workbook from its default template.
                    workbook = application.Workbooks.Add(range1);


                    // The Excel Worksheets collection starts at 1, so this is the first sheet.
                    worksheet[0] = (Excel.Worksheet)workbook.Worksheets[1];
                    // The sheet takes the party name, e.g. "All". Excel rejects sheet names over
                    // 31 characters or with characters such as / \ ? * [ ]; then the default
                    // sheet name is kept.
                    try
                    {
                        worksheet[0].Name = cbParty.Text;
                    }
                    catch (COMException) { }
                    // Used only to bold the header row.
                    Excel.Range range;
                    // Bolds the whole row of the workbook's active cell. The headers written next
                    // go to row 1.
                    range = application.ActiveCell;
                    range.EntireRow.Font.Bold = true;
                    // One pass that writes every column header to row 1. Excel columns start at 1,
                    // so grid column j goes to column j + 1.
                    for (int i = 0; i < 1; i++)
                    {

                        for (int j = 0; j < this.dgvList.Columns.Count; j++)
                        {
                            worksheet[0].Cells[i + 1, j + 1] = dgvList.Columns[j].HeaderText.ToString();
                        }
                    }

                    // Grid row i goes to sheet row i + 2, under the headers. The blue total row is
                    // exported as the last row.
                    for (int i = 0; i < this.dgvList.Rows.Count; i++)
                    {

                        for (int j = 0; j < this.dgvList.Columns.Count; j++)
                        {
                            // Position 2 holds dd/MM/yyyy text in every layout (GR Date, or
                            // U.R.Date in the delivered report). Convert.ToDateTime reads it using
                            // the current culture's date order, and the result is written with a
                            // space on each side rather than as a date value.
                            if (j == 2)
                            {
                                // Null or blank cells are skipped and stay empty in the sheet, for
                                // example the total row's date cell.
                                if (dgvList.Rows[i].Cells[j].Value != null && dgvList.Rows[i].Cells[j].Value.ToString().Trim() != "")
                                {
                                    string s = Convert.ToDateTime(dgvList.Rows[i].Cells[j].Value).ToString("dd/MM/yyyy");
                                    // This single space is overwritten right away by the padded
                                    // date on the next line.
                                    worksheet[0].Cells[i + 2, j + 1] = " ";
                                    worksheet[0].Cells[i + 2, j + 1] = " " + s + " ";
                                }
                            }
                            else
                                if (dgvList.Rows[i].Cells[j].Value != null && dgvList.Rows[i].Cells[j].Value.ToString().Trim() != "")
                                    worksheet[0].Cells[i + 2, j + 1] = dgvList.Rows[i].Cells[j].Value.ToString();
                        }
                    }
                    ((Excel._Workbook)workbook).SaveAs(svDialog.FileName, GeneralClass.ExcelFormat(svDialog.FileName), range1,
                    range1, range1, range1, Excel.XlSaveAsAccessMode.xlExclusive, range1, range1, range1, range1, range1);
                    ((Excel._Workbook)workbook).Close(true, range1, range1);
                    // Quits Excel after the workbook is saved and closed. The releases below drop
                    // the .NET references to the COM objects so the Excel process can end.
                    application.Quit();
                    // Releases only worksheet[0], the only slot that was filled.
                    for (int k = 0; k < 1; k++)
                    {
                        Marshal.ReleaseComObject(worksheet[k]);
                    }

                    // The workbook is released before the application that owns it.
                    Marshal.ReleaseComObject(workbook);

                    // Release the Application object.
                    Marshal.ReleaseComObject(application);
                    // Shown only after SaveAs and Close return. An exception from either ends the
                    // handler before this message.
                    MessageBox.Show("Excel file created", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
