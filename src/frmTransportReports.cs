/*
 * Builds transport registers and their printouts for the eleven document types listed in cbType:
 * issued challans by party, vehicle or broker, sale and loader invoices, taxed dockets, received
 * challans and third-party challans. Picking a type refills the party list with the ledgers found
 * on that type's table. Enter in the To date then loads the matching bill numbers. Enter in the
 * bill list runs two queries: a one-row-per-bill summary that fills the grid and the total boxes,
 * and a per-line detail set kept in dtDet. PRINT copies dtDet into a report staging table and
 * opens RptMasters, and a double-click opens a row's source document through shared GeneralClass
 * values. The fields SQL, CodeParty, dtParties and dtDet carry state from one step to the next, so
 * the Enter sequence has to run in order for the later steps to see matching data.
 */
#pragma warning disable 108
#pragma warning disable 114
#pragma warning disable 1591

using System;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.SqlClient;
using System.ServiceProcess;

namespace DRATAVIO
{
    public partial class frmTransportReports : Form, ICommon
    {
        /// <summary>
        /// Scratch query text shared by fillParties, the To-date handler, the bill-list handler and
        /// PRINT. It holds whatever the last of them built, so read it only right after the code
        /// that set it.
        /// </summary>
        string SQL = string.Empty;
        /// <summary>
        /// Detail query built by the bill-list handler next to SQL. Its result becomes dtDet. For
        /// every type except 5, PRINT reads dtDet by position: bill number, date, party, place,
        /// amount, GR number, GR date, station, delivery mode, pay mode, tax, grand total, weight,
        /// unit, cases.
        /// </summary>
        string SqlPrnt = string.Empty;
        /// <summary>
        /// Read-only tax total box. InitializeComponent creates and places it, and RefreshForm and
        /// the bill-list handler write its text.
        /// </summary>
        private System.Windows.Forms.TextBox txtTax;
        /// <summary>
        /// Ledger code of the party chosen in cbParty, resolved in the To-date handler, or empty
        /// for "All". The bill-list handler reuses it, so it reflects the party as of the last
        /// Enter in the To date, while that handler tests the current cbParty index.
        /// </summary>
        string CodeParty = string.Empty;
        /// <summary>
        /// Rows of LdgCode, Party and Place behind cbParty. After the leading "All", combo item i
        /// shows the Party column of row i-1.
        /// </summary>
        DataTable dtParties = null;
        /// <summary>
        /// Per-line detail rows from SqlPrnt, plus any merged self-vehicle rows, kept for PRINT. It
        /// is null until the first bill-list load. PRINT only reads it once the grid has rows, and
        /// the grid is bound after dtDet is assigned.
        /// </summary>
        DataTable dtDet = null;

        public frmTransportReports()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Positions the form, then resets every filter. When the type selection in RefreshForm
        /// changes, SelectedIndexChanged fires and loads the party list.
        /// </summary>
        private void frmTransportReports_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            RefreshForm();
        }

        /// <summary>
        /// Lists the parties that actually appear on the selected document type by joining that
        /// table's ledger-code column to V_ParMas. Each query aliases its code column to LdgCode,
        /// so the To-date handler reads one column name whatever the type. Distinct collapses
        /// repeated code, party and place combinations. The combo is rebuilt with "All" first and
        /// selected, so index 0 means no party filter on every path through this method.
        /// </summary>
        private void fillParties()
        {
            switch (cbType.SelectedIndex)
            {
                // Types 0 to 2 all read tptDocChallan but join on the party, vehicle or broker
                // code. These are the same columns the bill-list and grid queries filter on for
                // each type.
                case 0:
                    SQL = "  Select Distinct tSchLdgCode as LdgCode, Party, Place from tptDocChallan Join V_ParMas on " +
                        " tptDocChallan.tSchLdgCode=V_ParMas.LdgCode Order By Party ";
                    break;
                case 1:
                    SQL = " Select Distinct tSchVehCode as LdgCode, Party, Place from tptDocChallan Join V_ParMas on " +
                        " tptDocChallan.tSchVehCode=V_ParMas.LdgCode Order By Party ";
                    break;
                case 2:
                    SQL = "  Select Distinct tSchBrokCode as LdgCode, Party, Place from tptDocChallan Join V_ParMas on " +
                        " tptDocChallan.tSchBrokCode=V_ParMas.LdgCode Order By Party ";
                    break;
                // Sale invoices take the party from SalbLdgCode on tptSale; loader invoices (case
                // 4) take it from tpSalLdgCode on tptSaleLoader.
                case 3:
                    SQL = " Select Distinct SalbLdgCode as LdgCode, Party, Place from tptSale Join V_ParMas on tptSale.SalbLdgCode=V_ParMas.LdgCode Order By Party ";
                    break;
                case 4:
                    SQL = " Select Distinct tpSalLdgCode as LdgCode, Party, Place from tptSaleLoader Join V_ParMas on tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode " +
                       " Order By Party ";
                    break;
                // Lists only parties with at least one docket whose DocTax is above zero, the same
                // condition the tax register queries apply later.
                case 5:
                    SQL = " Select Distinct LdgCode, Party, Place from tptBookingDocket Join V_ParMas on tptBookingDocket.DocParty=V_ParMas.LdgCode Where DocTax > 0 Order By Party ";
                    break;
                // Received challans (6 and 7) read the receive header, keyed by its party code or
                // vehicle code.
                case 6:
                    SQL = "  Select Distinct tSchrLdgCode as LdgCode, Party, Place from tptDocChallanReceive Join V_ParMas on " +
                        " tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Order By Party ";
                    break;
                case 7:
                    SQL = " Select Distinct tSchrVehCode as LdgCode, Party, Place from tptDocChallanReceive Join V_ParMas on " +
                        " tptDocChallanReceive.tSchrVehCode=V_ParMas.LdgCode Order By Party ";
                    break;
                // Broker receive challans keep the agent on each detail line rather than on the
                // header, so the list comes from tptDocChallanReceiveDetails.DorAgentCode.
                case 8:
                    SQL = " Select Distinct DorAgentCode as LdgCode, Party, Place from tptDocChallanReceiveDetails Join V_ParMas on " +
                        " tptDocChallanReceiveDetails.DorAgentCode=V_ParMas.LdgCode Order By Party ";
                    break;
                // Types 9 and 10 list parties from tptDocChRecIssToThr by its ledger code and
                // vehicle code.
                case 9:
                    SQL = " Select Distinct tIthrLdgCode as LdgCode, Party, Place from tptDocChRecIssToThr Join V_ParMas on " +
                        " tptDocChRecIssToThr.tIthrLdgCode=V_ParMas.LdgCode Order By Party ";
                    break;
                case 10:
                    SQL = " Select Distinct tIthrVehCode as LdgCode, Party, Place from tptDocChRecIssToThr Join V_ParMas on " +
                        " tptDocChRecIssToThr.tIthrVehCode=V_ParMas.LdgCode Order By Party ";
                    break;
            }
            
            // Only column 1 (Party) is shown in the combo. The code and place stay in dtParties
            // for the name lookup done when Enter is pressed in the To date.
            dtParties = GeneralClass.SelectionQuery(SQL);
            cbParty.Items.Clear();
            cbParty.Items.Add("All");

            // An empty result leaves "All" as the only entry.
            if (dtParties.Rows.Count > 0)
            {
                for (int i = 0; i < dtParties.Rows.Count; i++)
                    cbParty.Items.Add(dtParties.Rows[i][1].ToString());
            }
            // Selecting index 0 keeps SelectedIndex at a valid value for the Enter handlers, which
            // compare it with 0.
            cbParty.SelectedIndex = 0;

        }

        /// <summary>
        /// Resets filters and totals. Clearing cbBills also drops the document names the designer
        /// put in it; the list stays empty until the To-date handler fills it with bill numbers.
        /// </summary>
        public void RefreshForm()
        {
            cbParty.Items.Clear();
            cbBills.Items.Clear();
            // Selects Challan (Vehicle). When this changes the selection, SelectedIndexChanged
            // clears the grid and refills the party list that was cleared above.
            cbType.SelectedIndex = 1;
            // The range starts at the financial year start. It ends today, but never later than
            // the year end: after the year has closed the full year is shown, otherwise the year
            // to date.
            dtpBillsFrom.Value = GeneralClass.FinYrSt;
            if (DateTime.Now > GeneralClass.FinyrEnd) dtpBillsTo.Value = GeneralClass.FinyrEnd; else dtpBillsTo.Value = DateTime.Now;
            // The boxes show 0 until a bill list is loaded and summed.
            txtNoOfBills.Text = "0";
            txtTotal.Text = "0";
            txtSubTotal.Text = "0";
            txtTax.Text = "0";
            // Unbinding leaves the grid with no rows, so PRINT does nothing until the next load.
            dgvList.DataSource = null;
        }

        /// <summary>
        /// SAVE, MODIFY, DELETE, LIST and SHOW satisfy ICommon with empty bodies. This report form
        /// only acts on CLOSE and PRINT.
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
        /// Closes this window. A form shown without ShowDialog is disposed by Close, which runs the
        /// designer part's Dispose.
        /// </summary>
        public void CLOSE()
        {
            this.Close();
        }

        public void LIST()
        {

        }

        public void SHOW()
        {

        }

        /// <summary>
        /// Copies dtDet into a staging table and opens the report viewer. Nothing happens while the
        /// grid is empty, which is the case after a type change or a new Enter in the To date until
        /// bills are loaded again. Each written row mixes dtDet values with the current type text,
        /// date pickers, bill count and total, so those should still match the last load for the
        /// report to agree with its rows.
        /// </summary>
        public void PRINT()
        {
            int i;
            RptMasters rptMasters;

            if (dgvList.RowCount > 0)
            {
                // Taxed dockets (type 5) go to their own staging table with only the GR numbers.
                // Every other type goes to rTptDetailReport.
                if (cbType.SelectedIndex != 5)
                {
                    // Every row of the staging table is deleted first, so it holds only this
                    // print's rows when the report opens.
                    SQL = " Delete from rTptDetailReport ";
                    GeneralClass.InsUpDeleCall(SQL);

                    // Only the receive challan types (6 to 8) select the five extra named columns
                    // DorConsignee, DorAgentCode, ChargedWeight, DorRate and DorCatCode. Reading
                    // those names from another type's dtDet would throw, so other types take the
                    // padded branch below.
                    if (cbType.SelectedIndex == 6 || cbType.SelectedIndex == 7 || cbType.SelectedIndex == 8)
                    {
                        // Writes one insert per detail line. A challan with five GR lines adds
                        // five rows, each repeating the header values and the grid's bill count
                        // and total.
                        for (i = 0; i < dtDet.Rows.Count; i++)
                        {
                            // The insert has no column list, so the value order must match the
                            // table: company, year, detail columns 0 to 14, type text, date range,
                            // bill count, total, then the five receive fields, 27 values in all.
                            // Text goes through SqlText. Columns 4, 10, 11, 12 and 14 and both
                            // text boxes go in unquoted as numbers. Columns 1 and 6 are
                            // reformatted as yyyy-MM-dd; for loader invoices column 6 is
                            // tpSalInvoiceDate, so that slot still holds a date.
                            SQL = " Insert Into rTptDetailReport Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "','" + SqlText(dtDet.Rows[i][0]) + "', '" + Convert.ToDateTime(dtDet.Rows[i][1]).ToString("yyyy-MM-dd") + "', '" + SqlText(dtDet.Rows[i][2]) + "', '" + SqlText(dtDet.Rows[i][3]) + "',  " + dtDet.Rows[i][4] + ",  '" + SqlText(dtDet.Rows[i][5]) + "', '" + Convert.ToDateTime(dtDet.Rows[i][6]).ToString("yyyy-MM-dd") + "',  '" + SqlText(dtDet.Rows[i][7]) + "', '" + SqlText(dtDet.Rows[i][8]) + "', '" + SqlText(dtDet.Rows[i][9]) + "',   " + dtDet.Rows[i][10] + ", " + dtDet.Rows[i][11] + ", " + dtDet.Rows[i][12] + ", '" + SqlText(dtDet.Rows[i][13]) + "', " + dtDet.Rows[i][14] + ",  '" + cbType.Text + "', '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "', '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "',   " + txtNoOfBills.Text + ",  " + txtTotal.Text + ", '" + SqlText(dtDet.Rows[i]["DorConsignee"]) + "','" + SqlText(dtDet.Rows[i]["DorAgentCode"]) + "', '" + SqlText(dtDet.Rows[i]["ChargedWeight"]) + "', '" + SqlText(dtDet.Rows[i]["DorRate"]) + "', '" + SqlText(dtDet.Rows[i]["DorCatCode"]) + "')";
                            GeneralClass.InsUpDeleCall(SQL);
                        }
                    }
                    else
                    {
                        for (i = 0; i < dtDet.Rows.Count; i++)
                        {
                            // Uses the same 27-value layout as above, with the five receive fields
                            // filled by '', '', '0', '0' and ''.
                            SQL = " Insert Into rTptDetailReport Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "','" + SqlText(dtDet.Rows[i][0]) + "', '" + Convert.ToDateTime(dtDet.Rows[i][1]).ToString("yyyy-MM-dd") + "', '" + SqlText(dtDet.Rows[i][2]) + "', '" + SqlText(dtDet.Rows[i][3]) + "',  " + dtDet.Rows[i][4] + ",  '" + SqlText(dtDet.Rows[i][5]) + "', '" + Convert.ToDateTime(dtDet.Rows[i][6]).ToString("yyyy-MM-dd") + "',  '" + SqlText(dtDet.Rows[i][7]) + "', '" + SqlText(dtDet.Rows[i][8]) + "', '" + SqlText(dtDet.Rows[i][9]) + "',   " + dtDet.Rows[i][10] + ", " + dtDet.Rows[i][11] + ", " + dtDet.Rows[i][12] + ", '" + SqlText(dtDet.Rows[i][13]) + "', " + dtDet.Rows[i][14] + ",  '" + cbType.Text + "', '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "', '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "',   " + txtNoOfBills.Text + ",  " + txtTotal.Text + ", '', '', '" + 0 + "', '" + 0 + "', '')";
                            GeneralClass.InsUpDeleCall(SQL);
                        }
                    }

                    // The report name is placed in GeneralClass before RptMasters is created. The
                    // broker-wise setting takes precedence; otherwise "All" parties and a single
                    // chosen party use different report names.
                    if (GeneralClass.BrokerWiseReceiveChallanReqrdTpt) GeneralClass.RepVoucName = "TransportReportAgent";
                    else
                    {
                        if (cbParty.SelectedIndex == 0) GeneralClass.RepVoucName = "TransportReport"; else GeneralClass.RepVoucName = "TransportReportSelectedParty";
                    }

                    // Opens the viewer as a modeless child of this form's MDI parent, so PRINT
                    // returns at once.
                    rptMasters = new RptMasters();
                    rptMasters.MdiParent = this.MdiParent;
                    rptMasters.Show();
                }
                else
                {
                    // The GR register gets six values per row: company, year, type text, date
                    // range, and the GR number from column 0 (DocLrNo aliased GrNo).
                    SQL = " Delete from rTptDetailReportGR ";
                    GeneralClass.InsUpDeleCall(SQL);
                    for (i = 0; i < dtDet.Rows.Count; i++)
                    {
                        SQL = " Insert Into rTptDetailReportGR Values ('" + GeneralClass.CompID + "','" + GeneralClass.FnYrCode + "','" + cbType.Text + "', '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "', '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "', '" + SqlText(dtDet.Rows[i][0]) + "' )";
                        GeneralClass.InsUpDeleCall(SQL);
                    }
                    GeneralClass.RepVoucName = "TransportReportGR";
                    rptMasters = new RptMasters();
                    rptMasters.MdiParent = this.MdiParent;
                    rptMasters.Show();
                }
            }
        }

        /// <summary>
        /// Prepares a value for use inside a single-quoted SQL literal by doubling each quote, so
        /// AB'C becomes AB''C and a quote in the data cannot end the literal. Convert.ToString
        /// turns null and DBNull into an empty string, so a missing value is written as ''.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// A new type changes the grid's columns and which ledgers are relevant, so the grid is
        /// unbound and the parties are reloaded. cbBills keeps the previous type's numbers until
        /// the next Enter in the To date.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Unbinding here also makes PRINT a no-op until bills are loaded for the new type.
            dgvList.DataSource = null;
            fillParties();
        }

        /// <summary>
        /// Enter moves through the filters in order: type, party, From, To, then the bill list.
        /// Only the To date and the bill list load data.
        /// </summary>
        private void cbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) cbParty.Focus();
        }

        /// <summary>
        /// Pressing Enter on the party only moves focus; the party code is resolved later, when
        /// Enter is pressed in the To date.
        /// </summary>
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBillsFrom.Focus();
        }

        private void dtpBillsFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter) dtpBillsTo.Focus();
        }

        /// <summary>
        /// Enter here loads the bill numbers for the chosen type, party and range into cbBills. The
        /// grid is cleared first, so a result built under the old filters can no longer be printed.
        /// </summary>
        private void dtpBillsTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                dgvList.DataSource = null;
                // Focus moves to the bill list before it is refilled; the refill ends by selecting
                // "All".
                cbBills.Focus();

                // The party is found by name, not by combo index. The code comes from the first
                // dtParties row whose trimmed, upper-cased Party equals the combo text, so two
                // ledgers with the same name both resolve to the first one's code. Index 0 ("All")
                // leaves the code empty, and the queries below then skip the party filter.
                if (cbParty.SelectedIndex == 0) CodeParty = "";
                else CodeParty = dtParties.AsEnumerable().Where(r => r["Party"].ToString().ToUpper().Trim() == cbParty.Text.ToUpper().Trim()).Select(d => d["LdgCode"].ToString()).First();

                // Each type lists numbers from its own table and date column, aliased BillNo. With
                // a party chosen, the filter uses the same code column fillParties joined on for
                // that type.
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        if (cbParty.SelectedIndex == 0)
                        {
                            // yyyy-MM-dd drops the picker's time of day, so both bounds are plain
                            // dates, and BETWEEN includes both of them.
                            SQL = "  Select tSchChallanNo as BillNo from tptDocChallan Where tSchChallanDate between   '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tSchChallanNo ";
                        }
                        else
                        {
                            SQL = " Select tSchChallanNo as BillNo from tptDocChallan Where tSchLdgCode='" + CodeParty + "' and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tSchChallanNo ";
                        }
                        break;

                    case 1:
                        if (cbParty.SelectedIndex == 0)
                        {
                            // With "All", types 0 to 2 run the same list query; only the party
                            // filter column differs between them.
                            SQL = "  Select tSchChallanNo as BillNo from tptDocChallan Where tSchChallanDate between   '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tSchChallanNo ";
                        }
                        else
                        {
                            SQL = " Select tSchChallanNo as BillNo from tptDocChallan Where tSchVehCode='" + CodeParty + "' and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tSchChallanNo ";
                        }
                        break;

                    case 2:
                        if (cbParty.SelectedIndex == 0)
                        {
                            SQL = "  Select tSchChallanNo as BillNo from tptDocChallan Where tSchChallanDate between   '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tSchChallanNo ";
                        }
                        else
                        {
                            SQL = " Select tSchChallanNo as BillNo from tptDocChallan Where tSchBrokCode='" + CodeParty + "' and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tSchChallanNo ";
                        }
                        break;

                    case 3:
                        if (cbParty.SelectedIndex == 0)
                        {
                            // Invoice lists use each table's own invoice number and date columns.
                            SQL = " Select SalbInvoiceNo as BillNo from tptSale Where SalbInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by SalbInvoiceNo ";
                        }
                        else
                        {
                            SQL = " Select SalbInvoiceNo as BillNo from tptSale Where SalbLdgCode='" + CodeParty + "' and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by SalbInvoiceNo ";
                        }
                        break;

                    case 4:
                        if (cbParty.SelectedIndex == 0)
                        {
                            SQL = " Select tpSalInvoiceNo as BillNo from tptSaleLoader Where tpSalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tpSalInvoiceNo ";
                        }
                        else
                        {
                            SQL = " Select tpSalInvoiceNo as BillNo from tptSaleLoader Where tpSalLdgCode='" + CodeParty + "' and tpSalInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tpSalInvoiceNo ";
                        }
                        break;

                    case 5:
                        if (cbParty.SelectedIndex == 0)
                        {
                            // Tax register bills are docket GR numbers (DocLrNo) by DocLrDate.
                            SQL = " Select DocLrNo as BillNo from tptBookingDocket Where DocLrDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by DocLrNo ";
                        }
                        else
                        {
                            SQL = " Select DocLrNo as BillNo from tptBookingDocket Where DocParty='" + CodeParty + "' and DocLrDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by DocLrNo ";
                        }
                        break;

                    case 6:
                        if (cbParty.SelectedIndex == 0)
                        {
                            // Received challans are listed by tSchrChallanNo and tSchrChallanDate.
                            SQL = "  Select tSchrChallanNo as BillNo from tptDocChallanReceive Where tSchrChallanDate between   '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tSchrChallanNo ";
                        }
                        else
                        {
                            SQL = " Select tSchrChallanNo as BillNo from tptDocChallanReceive Where tSchrLdgCode='" + CodeParty + "' and tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tSchrChallanNo ";
                        }
                        break;

                    case 7:
                        if (cbParty.SelectedIndex == 0)
                        {
                            SQL = "  Select tSchrChallanNo as BillNo from tptDocChallanReceive Where tSchrChallanDate between   '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tSchrChallanNo ";
                        }
                        else
                        {
                            SQL = " Select tSchrChallanNo as BillNo from tptDocChallanReceive Where tSchrVehCode='" + CodeParty + "' and tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tSchrChallanNo ";
                        }
                        break;

                    case 8:
                        if (cbParty.SelectedIndex == 0)
                        {
                            SQL = "  Select tSchrChallanNo as BillNo from tptDocChallanReceive Where tSchrChallanDate between   '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tSchrChallanNo ";
                        }
                        else
                        {
                            // The agent is stored per detail line, so the header is joined to its
                            // details on tSchrRecvNo to filter on DorAgentCode. A challan with
                            // several lines for that agent is listed once per line.
                            SQL = " Select tSchrChallanNo as BillNo from tptDocChallanReceive Join tptDocChallanReceiveDetails on " +
                                " tptDocChallanReceive.tSchrRecvNo=tptDocChallanReceiveDetails.tSchrRecvNo Where DorAgentCode='" + CodeParty + "' and " +
                                " tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order by tSchrChallanNo ";
                        }
                        break;

                    case 9:
                        break;

                    case 10:
                        break;
                }

                // This runs whatever SQL holds at this point and rebuilds cbBills as text, with
                // "All" first.
                DataTable dt = GeneralClass.SelectionQuery(SQL);
                cbBills.Items.Clear();
                cbBills.Items.Add("All");
                int i = 0;
                if (dt.Rows.Count > 0)
                {
                    while (i < dt.Rows.Count)
                    {
                        cbBills.Items.Add(dt.Rows[i][0].ToString());
                        i++;
                    }
                }
                // Index 0 ("All") is what the bill-list handler treats as every bill in the range.
                cbBills.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Enter here builds SQL for the grid (one row per bill with its amounts) and SqlPrnt for
        /// the per-line detail kept in dtDet. A specific bill (index above 0) filters by that
        /// number. Otherwise a chosen party filters by CodeParty and the date range, and otherwise
        /// only the range applies. If the bill list is still empty, SelectedIndex is -1 and the
        /// party-or-range path runs.
        /// </summary>
        private void cbBills_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stays empty unless a challan type (0 to 2) builds the self-vehicle query below.
            // Empty means nothing is merged into dtDet.
            string QrySelf = "";
            if (e.KeyChar == (char)Keys.Enter)
            {
                DataTable dt;
                DataTable dtRec;
                // Totals are summed as float and rounded to two places for display.
                float TaxAmount = 0, SubTAmount = 0, TotAmount = 0;
                switch (cbType.SelectedIndex)
                {
                    case 0:
                        if (cbBills.SelectedIndex > 0)
                        {
                            // Single party challan: the grid row shows tSchGrandTotal, limited to
                            // the current company and year.
                            SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchGrandTotal as Amount from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode Where tSchChallanNo='" + cbBills.Text + "' and tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            // One detail row per GR line of the challan, joining its lines to
                            // V_TptBookingDocket on the GR number. Because these are inner joins,
                            // a line with no matching docket row is left out.
                            SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                            // When self-vehicle bookings are enabled, QrySelf fetches the lines
                            // whose GR numbers belong to V_TptBookingVehSelf (joined on VehGrNo).
                            if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                            {
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                    " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                    " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                    " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                    " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                    " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                    " and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                // Keeps only tSchEntType 'VehBookSelf' for this challan and also
                                // applies the chosen date range.
                                QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                            }
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // One grid row per challan of the chosen party in the range, for
                                // this company and year, ordered by challan number.
                                SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchGrandTotal as Amount from tptDocChallan Join V_ParMas on tptDocChallan.tSchLdgCode=V_ParMas.LdgCode Where tSchLdgCode='" + CodeParty + "' and tSchChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tSchChallanNo ";
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchLdgCode='" + CodeParty + "' and tSchChallanDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                                {
                                    SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                    " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                    " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                    " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                    " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                    " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                    " and tptDocChallan.tSchLdgCode='" + CodeParty + "' and tSchChallanDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                    QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tptDocChallan.tSchLdgCode='" + CodeParty + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                }
                            }
                            else
                            {
                                // Every challan in the range for the current company and year.
                                SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchGrandTotal as Amount from tptDocChallan " +
                                    " Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode Where tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tSchChallanNo ";
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                // In the all-parties branch the docket query is narrowed to
                                // tSchEntType 'General' while QrySelf keeps 'VehBookSelf'. No
                                // challan line can then come back from both queries before they
                                // are merged.
                                if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                                {
                                    SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                    " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                    " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                    " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                    " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                    " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                    " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tSchEntType='General' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                    QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                }

                            }
                        }
                        break;

                    case 1:

                        if (cbBills.SelectedIndex > 0)
                        {
                            // Vehicle challans join V_ParMas on tSchVehCode, and the amount column
                            // is tSchFreightVeh rather than tSchGrandTotal.
                            SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchFreightVeh as Amount from tptDocChallan Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode Where tSchChallanNo='" + cbBills.Text + "' and tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh " +
                                " as Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // Party filter on tSchVehCode, the column the party list was built
                                // from for this type.
                                SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchFreightVeh as Amount from tptDocChallan Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode Where tSchVehCode='" + CodeParty + "' and tSchChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tSchChallanNo ";
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchVehCode='" + CodeParty + "' and tSchChallanDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                            }
                            else
                            {
                                SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchFreightVeh as Amount from tptDocChallan " +
                                    " Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode Where tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tSchChallanNo ";
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                // Uses the same split as for party challans: docket lines limited
                                // to 'General', self-vehicle lines taken from QrySelf.
                                if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                                {
                                    SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tSchEntType='General'  Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                    // The self-vehicle lines are joined to V_ParMas on
                                    // tSchVehCode, like the grid for this type.
                                    QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                }
                            }
                        }
                        break;

                    case 2:
                        if (cbBills.SelectedIndex > 0)
                        {
                            // Broker challans join V_ParMas on tSchBrokCode and, like vehicle
                            // challans, show tSchFreightVeh.
                            SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchFreightVeh as Amount from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode Where tSchChallanNo='" + cbBills.Text + "' and tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                            // For a single broker challan the docket query keeps only 'General'
                            // lines, and QrySelf adds the 'VehBookSelf' lines of the same challan
                            // number.
                            if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                            {
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' and tSchEntType='General' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tptDocChallan.tSchChallanNo='" + cbBills.Text + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                            }
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // Party filter on tSchBrokCode, for this company and year.
                                SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchFreightVeh as Amount from tptDocChallan " +
                                    " Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode Where tSchBrokCode='" + CodeParty + "' and tSchChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tSchChallanNo ";
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchBrokCode='" + CodeParty + "' and tSchChallanDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";


                                // With a broker chosen, the split by tSchEntType also applies, and
                                // both queries filter on the broker code and range.
                                if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                                {
                                    SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallan.tSchBrokCode='" + CodeParty + "' and tSchChallanDate  between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tSchEntType='General' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                    QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  and tptDocChallan.tSchBrokCode='" + CodeParty + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                }

                            }
                            else
                            {
                                // All broker challans in the range, joined on tSchBrokCode.
                                SQL = " Select tSchChallanNo as ChallanNo, tSchChallanDate as Date, Party, Place, tSchFreightVeh as Amount from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode Where tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tptDocChallan.CompId='" + GeneralClass.CompID + "' and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tSchChallanNo ";
                                SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                if (GeneralClass.TptChallanForSelfVehicleBookingReqrd)
                                {
                                    SqlPrnt = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchFreightVeh as " +
                                " Amount,  tSchLrNo as GRNO, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptDocChallan Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingDocket on tptDocChallanDetails.tSchLrNo=V_TptBookingDocket.DocLrNo" +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tSchEntType='General'  Order By tptDocChallan.tSchChallanNo, tSchLrNo ";

                                    QrySelf = " Select tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as Date, V_ParMas.Party, Place, tSchGrandTotal " +
                                " as Amount,  tSchLrNo as GRNO, VehBookingDdate as DocLrDate, ToStn, VehDeleveryMode as " +
                                " DocDeleveryMode, VehPayMode as  DocPayMode, VehTollTax as DocTax, " +
                                " VehFreight as  DocGrandTotal, VehChargedWeight as DocActualWeight, Unit, VehNoOfCase as DocNoOfCase from tptDocChallan " +
                                " Join V_ParMas on  tptDocChallan.tSchBrokCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanDetails on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo " +
                                " Join V_TptBookingVehSelf on tptDocChallanDetails.tSchLrNo=V_TptBookingVehSelf.VehGrNo " +
                                " Where tptDocChallan.CompId='" + GeneralClass.CompID + "'  and tptDocChallan.FnYrCode='" + GeneralClass.FnYrCode + "' and tSchEntType='VehBookSelf' " +
                                " and tSchChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "'  and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallan.tSchChallanNo, tSchLrNo ";
                                }
                            }
                        }
                        break;

                    case 3:

                        if (cbBills.SelectedIndex > 0)
                        {
                            // Sale invoices give the grid seven columns: number, date, party,
                            // place, amount, tax and grand total. The last three are summed into
                            // the boxes below.
                            SQL = " Select SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, Party, Place, SalbTotalAmount as Amount, SalbTaxAmt as Tax, SalbGrandTotal as GrandTotal from tptSale Join V_ParMas on tptSale.SalbLdgCode=V_ParMas.LdgCode Where SalbInvoiceNo='" + cbBills.Text + "' and tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            // The detail source depends on CompSubType: "Logistics" reads
                            // V_TptBookingDocket, anything else reads V_TptBooking. The two
                            // selects name their columns differently but keep the same positions,
                            // which is all PRINT reads.
                            if (GeneralClass.CompSubType == "Logistics")
                                SqlPrnt = " Select tptSale.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, V_ParMas.Party as Party, Place, SalbGrandTotal as " +
                                " Amount,  SalbLRNo, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptSale " +
                                " Join V_ParMas on  tptSale.SalbLdgCode=V_ParMas.LdgCode Join tptSaleBdetail on tptSale.SalbInvoiceNo=tptSaleBdetail.SalbInvoiceNo " +
                                " Join V_TptBookingDocket on tptSaleBdetail.SalbLRNo=V_TptBookingDocket.DocLrNo " +
                                " Where tptSale.CompId='" + GeneralClass.CompID + "'  and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptSale.SalbInvoiceNo='" + cbBills.Text + "' Order By tptSale.SalbInvoiceNo, SalbLRNo ";
                            else
                                SqlPrnt = " Select tptSale.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, V_ParMas.Party as Party, Place, SalbGrandTotal as " +
                                " Amount,  SalbLRNo, LrDate, ToStn, DeleveryMode, PayMode, EntryTaxTpt, " +
                                " GrossAmount, Weight, Unit, NoOfCase from tptSale " +
                                " Join V_ParMas on  tptSale.SalbLdgCode=V_ParMas.LdgCode Join tptSaleBdetail on tptSale.SalbInvoiceNo=tptSaleBdetail.SalbInvoiceNo " +
                                " Join V_TptBooking on tptSaleBdetail.SalbLRNo=V_TptBooking.LrNo " +
                                " Where tptSale.CompId='" + GeneralClass.CompID + "'  and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptSale.SalbInvoiceNo='" + cbBills.Text + "' and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "'  Order By tptSale.SalbInvoiceNo, SalbLRNo ";
                        }
                        else
                        {
                            // Invoice lists are ordered by invoice date, while the detail is
                            // ordered by invoice number and LR number.
                            if (cbParty.SelectedIndex > 0)
                            {
                                SQL = " Select SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, Party, Place, SalbTotalAmount as Amount, SalbTaxAmt as Tax, SalbGrandTotal as GrandTotal from tptSale Join V_ParMas on tptSale.SalbLdgCode=V_ParMas.LdgCode Where SalbLdgCode='" + CodeParty + "' and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order by SalbInvoiceDate ";
                                if (GeneralClass.CompSubType == "Logistics")
                                    SqlPrnt = " Select tptSale.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, V_ParMas.Party as Party, Place, SalbGrandTotal as " +
                                    " Amount,  SalbLRNo, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                    " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptSale Join V_ParMas on  tptSale.SalbLdgCode=V_ParMas.LdgCode Join tptSaleBdetail on tptSale.SalbInvoiceNo=tptSaleBdetail.SalbInvoiceNo " +
                                    " Join V_TptBookingDocket on tptSaleBdetail.SalbLRNo=V_TptBookingDocket.DocLrNo " +
                                    " Where tptSale.CompId='" + GeneralClass.CompID + "'  and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                    " and tptSale.SalbLdgCode='" + CodeParty + "' and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptSale.SalbInvoiceNo, SalbLRNo ";
                                else
                                    SqlPrnt = " Select tptSale.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, V_ParMas.Party as Party, Place, SalbGrandTotal as " +
                                    " Amount,  SalbLRNo, LrDate, ToStn, DeleveryMode, PayMode, EntryTaxTpt, " +
                                    " GrossAmount, Weight, Unit, NoOfCase from tptSale Join V_ParMas on  tptSale.SalbLdgCode=V_ParMas.LdgCode Join tptSaleBdetail on tptSale.SalbInvoiceNo=tptSaleBdetail.SalbInvoiceNo " +
                                    " Join V_TptBooking on tptSaleBdetail.SalbLRNo=V_TptBooking.LrNo " +
                                    " Where tptSale.CompId='" + GeneralClass.CompID + "'  and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                    " and tptSale.SalbLdgCode='" + CodeParty + "' and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptSale.SalbInvoiceNo, SalbLRNo ";
                            }
                            else
                            {
                                // All invoices in the range for this company and year.
                                SQL = " Select SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, Party, Place, SalbTotalAmount as Amount, SalbTaxAmt as Tax, SalbGrandTotal as GrandTotal from tptSale Join V_ParMas on tptSale.SalbLdgCode=V_ParMas.LdgCode Where SalbInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tptSale.CompId='" + GeneralClass.CompID + "' and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "' Order by SalbInvoiceDate ";
                                if (GeneralClass.CompSubType == "Logistics")
                                    SqlPrnt = " Select tptSale.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, V_ParMas.Party as Party, Place, SalbGrandTotal as " +
                                " Amount,  SalbLRNo, DocLrDate, ToStn, DocDeleveryMode, DocPayMode, DocTax, " +
                                " DocGrandTotal, DocActualWeight, Unit, DocNoOfCase from tptSale Join V_ParMas on  tptSale.SalbLdgCode=V_ParMas.LdgCode Join tptSaleBdetail on tptSale.SalbInvoiceNo=tptSaleBdetail.SalbInvoiceNo " +
                                " Join V_TptBookingDocket on tptSaleBdetail.SalbLRNo=V_TptBookingDocket.DocLrNo " +
                                " Where tptSale.CompId='" + GeneralClass.CompID + "'  and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptSale.SalbInvoiceNo, SalbLRNo ";
                                else
                                    SqlPrnt = " Select tptSale.SalbInvoiceNo as InvoiceNo, SalbInvoiceDate as Date, V_ParMas.Party as Party, Place, SalbGrandTotal as " +
                                " Amount,  SalbLRNo, LrDate, ToStn, DeleveryMode, PayMode, EntryTaxTpt, " +
                                " GrossAmount, Weight, Unit, NoOfCase from tptSale Join V_ParMas on  tptSale.SalbLdgCode=V_ParMas.LdgCode Join tptSaleBdetail on tptSale.SalbInvoiceNo=tptSaleBdetail.SalbInvoiceNo " +
                                " Join V_TptBooking on tptSaleBdetail.SalbLRNo=V_TptBooking.LrNo " +
                                " Where tptSale.CompId='" + GeneralClass.CompID + "'  and tptSale.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and SalbInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptSale.SalbInvoiceNo, SalbLRNo ";
                            }
                        }
                        break;

                    case 4:

                        if (cbBills.SelectedIndex > 0)
                        {
                            // Loader invoices use the same seven-column grid layout as sale
                            // invoices, so they share the summing code below.
                            SQL = " Select tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, Party, Place, tpSalTotalAmount as Amount, " +
                                " tpSalTaxAmt as Tax, tpSalGrandTotal as GrandTotal from tptSaleLoader " +
                                " Join V_ParMas on  tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode Where tpSalInvoiceNo='" + cbBills.Text + "' and tptSaleLoader.CompId='" + GeneralClass.CompID + "' and tptSaleLoader.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            // Loader invoices print product lines in tpSalSerial order, one row
                            // per detail line. The columns follow the order PRINT reads (see below):
                            // product as the GR number, remarks as the station, rate as the tax,
                            // line amount as the grand total, then quantity, unit and days.
                            SqlPrnt = " Select tptSaleLoader.tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, V_ParMas.Party as Party, Place, tpSalGrandTotal as " +
                                " Amount, tpSalProduct, tpSalInvoiceDate, tpSalProdRemarks, '' as DeleveryMode, '' as PayMode, " +
                                " tpSalRate, tpSalAmount, tpSalQty, tpSalUnit, tpSalNoOfDays from tptSaleLoader " +
                                " Join V_ParMas on  tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode Join tptSaleLoaderDetail on tptSaleLoader.tpSalInvoiceNo=tptSaleLoaderDetail.tpSalInvoiceNo " +
                                " Where tptSaleLoader.CompId='" + GeneralClass.CompID + "'  and tptSaleLoader.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and  tptSaleLoader.tpSalInvoiceNo='" + cbBills.Text + "' Order By tptSaleLoader.tpSalInvoiceNo, tptSaleLoaderDetail.tpSalSerial  ";
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // Party filter on tpSalLdgCode with the range, for this company
                                // and year.
                                SQL = " Select tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, Party, Place, tpSalTotalAmount as Amount, tpSalTaxAmt as Tax, tpSalGrandTotal as GrandTotal from tptSaleLoader " +
                                    " Join V_ParMas on  tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode Where tpSalLdgCode='" + CodeParty + "' and tpSalInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptSaleLoader.CompId='" + GeneralClass.CompID + "' and tptSaleLoader.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tpSalInvoiceDate ";
                                SqlPrnt = " Select tptSaleLoader.tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, V_ParMas.Party as Party, Place, tpSalGrandTotal as " +
                                " Amount, tpSalProduct, tpSalInvoiceDate, tpSalProdRemarks, '' as DeleveryMode, '' as PayMode, " +
                                " tpSalRate, tpSalAmount, tpSalQty, tpSalUnit, tpSalNoOfDays from tptSaleLoader Join V_ParMas on  tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode " +
                                " Join tptSaleLoaderDetail on tptSaleLoader.tpSalInvoiceNo=tptSaleLoaderDetail.tpSalInvoiceNo " +
                                " Where tptSaleLoader.CompId='" + GeneralClass.CompID + "'  and tptSaleLoader.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and  tptSaleLoader.tpSalLdgCode='" + CodeParty + "' and tpSalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " Order By tptSaleLoader.tpSalInvoiceNo, tptSaleLoaderDetail.tpSalSerial ";
                            }
                            else
                            {
                                // All loader invoices in the range, with detail lines in
                                // tpSalSerial order within each invoice.
                                SQL = " Select tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, Party, Place, tpSalTotalAmount as Amount, tpSalTaxAmt as Tax, tpSalGrandTotal as GrandTotal from tptSaleLoader " +
                                    " Join V_ParMas on  tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode Where tpSalInvoiceDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptSaleLoader.CompId='" + GeneralClass.CompID + "' and tptSaleLoader.FnYrCode='" + GeneralClass.FnYrCode + "' Order by tpSalInvoiceDate ";
                                SqlPrnt = " Select tptSaleLoader.tpSalInvoiceNo as InvoiceNo, tpSalInvoiceDate as Date, V_ParMas.Party as Party, Place, tpSalGrandTotal as " +
                                " Amount, tpSalProduct, tpSalInvoiceDate, tpSalProdRemarks, '' as DeleveryMode, '' as PayMode, " +
                                " tpSalRate, tpSalAmount, tpSalQty, tpSalUnit, tpSalNoOfDays from tptSaleLoader Join V_ParMas on  tptSaleLoader.tpSalLdgCode=V_ParMas.LdgCode " +
                                " Join tptSaleLoaderDetail on tptSaleLoader.tpSalInvoiceNo=tptSaleLoaderDetail.tpSalInvoiceNo " +
                                " Where tptSaleLoader.CompId='" + GeneralClass.CompID + "'  and tptSaleLoader.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and  tpSalInvoiceDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' " +
                                " Order By tptSaleLoader.tpSalInvoiceNo, tptSaleLoaderDetail.tpSalSerial ";
                            }
                        }
                        break;

                    case 5:

                        if (cbBills.SelectedIndex > 0)
                        {
                            // Tax register: only dockets with DocTax above zero, joined to mLedger
                            // for the party name and mTax for TaxPer. Grid columns are GR number,
                            // date, party, amount, tax percent, tax and grand total.
                            SQL = " Select DocLrNo as GrNo, DocLrDate as Date, Party, DocTotalAmount as Amount, TaxPer, DocTax as Tax, DocGrandTotal as GrandTotal " +
                                " from tptBookingDocket " +
                                " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                                " Join mTax on tptBookingDocket.DocTaxCode=mTax.TaxCode " +
                                " Where DocTax > 0 and DocLrNo='" + cbBills.Text + "' and tptBookingDocket.CompId='" + GeneralClass.CompID + "' and tptBookingDocket.FnYrCode='" + GeneralClass.FnYrCode + "' ";
                            // For this type PRINT reads only column 0, the GR number, so the grid
                            // query also serves as the detail query.
                            SqlPrnt = SQL;
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // Party filter on DocParty with the range, ordered by date then GR
                                // number.
                                SQL = " Select DocLrNo as GrNo, DocLrDate as Date, Party, DocTotalAmount as Amount, TaxPer, DocTax as Tax, DocGrandTotal as GrandTotal " +
                                    " from tptBookingDocket " +
                                    " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                                    " Join mTax on tptBookingDocket.DocTaxCode=mTax.TaxCode " +
                                    " Where DocTax > 0 and DocParty='" + CodeParty + "' and tptBookingDocket.CompId='" + GeneralClass.CompID + "' and DocLrDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptBookingDocket.FnYrCode='" + GeneralClass.FnYrCode + "' Order by DocLrDate, DocLrNo ";
                                SqlPrnt = SQL;
                            }
                            else
                            {
                                SQL = " Select DocLrNo as GrNo, DocLrDate as Date, Party, DocTotalAmount as Amount, TaxPer, DocTax as Tax, DocGrandTotal as GrandTotal " +
                                    " from tptBookingDocket " +
                                    " Join mLedger on tptBookingDocket.DocParty=mLedger.LdgCode " +
                                    " Join mTax on tptBookingDocket.DocTaxCode=mTax.TaxCode " +
                                    " Where DocTax > 0 and tptBookingDocket.CompId='" + GeneralClass.CompID + "' and DocLrDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptBookingDocket.FnYrCode='" + GeneralClass.FnYrCode + "' Order by DocLrDate, DocLrNo ";
                                SqlPrnt = SQL;
                            }
                        }
                        break;

                    case 6:
                        if (cbBills.SelectedIndex > 0)
                        {
                            // Received challan: the grid row is the header with tSchrGrandTotal.
                            // In the detail select DorFreight appears twice, in positions 10 and
                            // 11, which PRINT writes as tax and grand total; the five named
                            // receive columns follow.
                            SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrChallanNo='" + cbBills.Text + "' and tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' ";
                            SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive " +
                                " Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrChallanNo='" + cbBills.Text + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // Party filter on tSchrLdgCode, the header's ledger code.
                                SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrLdgCode='" + CodeParty + "' and tSchrChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrLdgCode='" + CodeParty + "' and tptDocChallanReceive.tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                            else
                            {
                                SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                        }
                        break;

                    case 7:
                        if (cbBills.SelectedIndex > 0)
                        {
                            // Vehicle receive challans share the header-based grid query with
                            // party receive challans for a single bill.
                            SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrChallanNo='" + cbBills.Text + "' and tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' ";
                            SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrChallanNo='" + cbBills.Text + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // With a party chosen, the filter is tSchrVehCode, the column
                                // fillParties used for this type.
                                SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrVehCode='" + CodeParty + "' and tSchrChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrVehCode='" + CodeParty + "' and tptDocChallanReceive.tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                            else
                            {
                                SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                                // The detail joins V_ParMas on tSchrVehCode, so its Party column
                                // holds the vehicle's ledger name, while the grid shows the header
                                // ledger's name.
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                        }
                        break;

                    case 8:

                        if (cbBills.SelectedIndex > 0)
                        {
                            // Broker receive, single challan: the grid row is the header, limited
                            // to the chosen range.
                            SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrChallanNo='" + cbBills.Text + "' and tSchrChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                            // The party choice only changes the detail. The agent's name comes
                            // from each line's DorAgentCode, and with a party chosen only that
                            // agent's lines are kept.
                            if (cbParty.SelectedIndex == 0)
                            {
                                SqlPrnt = "" +

                                " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive " +                                
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_ParMas on  tptDocChallanReceiveDetails.DorAgentCode=V_ParMas.LdgCode " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrChallanNo='" + cbBills.Text + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                            else
                            {
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                 " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                 " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                 " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                 " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                 " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                 " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                 " DorRate, DorCatCode from tptDocChallanReceive " +                                 
                                 " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                 " Join V_ParMas on  tptDocChallanReceiveDetails.DorAgentCode=V_ParMas.LdgCode " +
                                 " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                 " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                 " and tptDocChallanReceive.tSchrChallanNo='" + cbBills.Text + "' and DorAgentCode='" + CodeParty + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                        }
                        else
                        {
                            if (cbParty.SelectedIndex > 0)
                            {
                                // Here the grid lists detail lines, not challans: DorBookingNo is
                                // aliased ChallanNo and DorFreight is the amount, so No of Bills
                                // counts that agent's booking lines.
                                SQL = " Select DorBookingNo as ChallanNo, DorLrDate as Date, Party, Place, DorFreight as Amount from tptDocChallanReceiveDetails " +
                                    " Join tptDocChallanReceive on tptDocChallanReceiveDetails.tSchrRecvNo=tptDocChallanReceive.tSchrRecvNo " +
                                    " Join V_ParMas on  tptDocChallanReceiveDetails.DorAgentCode=V_ParMas.LdgCode " +
                                    " Where DorAgentCode='" + CodeParty + "' and tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceiveDetails.DorAgentCode='" + CodeParty + "' and tptDocChallanReceive.tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                            else
                            {
                                SQL = " Select tSchrChallanNo as ChallanNo, tSchrChallanDate as Date, Party, Place, tSchrGrandTotal as Amount from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrLdgCode=V_ParMas.LdgCode Where tSchrChallanDate between  '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' and  tptDocChallanReceive.CompId='" + GeneralClass.CompID + "' Order by tSchrChallanNo ";
                                // With all parties, the detail joins V_ParMas on tSchrVehCode and
                                // covers every receive challan in the range for this company and
                                // year.
                                SqlPrnt = " Select tptDocChallanReceive.tSchrChallanNo as ChallanNo, tptDocChallanReceive.tSchrChallanDate as Date, V_ParMas.Party, Place, " +
                                " tptDocChallanReceive.tSchrGrandTotal as Amount, " +
                                " tptDocChallanReceiveDetails.DorLrNo as GRNO, tptDocChallanReceiveDetails.DorLrDate, " +
                                " V_TptDocRecvWithDelvDetails.ToStation, tptDocChallanReceiveDetails.DorDeleveryMode, tptDocChallanReceiveDetails.DorPayMode, " +
                                " tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorFreight, tptDocChallanReceiveDetails.DorActualWeight, Unit, " +
                                " tptDocChallanReceiveDetails.DorNoOfCase, DorConsignee, " +
                                " DorAgentCode, tptDocChallanReceiveDetails.DorChargedWeight as ChargedWeight, " +
                                " DorRate, DorCatCode from tptDocChallanReceive Join V_ParMas on  tptDocChallanReceive.tSchrVehCode=V_ParMas.LdgCode " +
                                " Join tptDocChallanReceiveDetails on tptDocChallanReceive.tSchrRecvNo=dbo.tptDocChallanReceiveDetails.tSchrRecvNo " +
                                " Join V_TptDocRecvWithDelvDetails on tptDocChallanReceiveDetails.DorBookingNo=V_TptDocRecvWithDelvDetails.DorBookingNo" +
                                " Where tptDocChallanReceive.CompId='" + GeneralClass.CompID + "'  and tptDocChallanReceive.FnYrCode='" + GeneralClass.FnYrCode + "'" +
                                " and tptDocChallanReceive.tSchrChallanDate between '" + dtpBillsFrom.Value.ToString("yyyy-MM-dd") + "' and '" + dtpBillsTo.Value.ToString("yyyy-MM-dd") + "' Order By tptDocChallanReceive.tSchrChallanNo, tptDocChallanReceiveDetails.DorLrNo ";
                            }
                        }
                        break;
                    case 9:
                        break;
                    case 10:
                        break;
                }

                // Detail rows are fetched before the grid query, from the SqlPrnt built above.
                dtDet = GeneralClass.SelectionQuery(SqlPrnt);

                // When self-vehicle booking challans are enabled, their rows are fetched
                // separately and appended to dtDet, for the selections that build QrySelf (the
                // challan types 0 to 2). QrySelf aliases its vehicle columns
                // (VehBookingDdate, VehFreight, VehTollTax and so on) to the docket column names,
                // so Merge lines them up by name instead of adding new columns.
                if (GeneralClass.TptChallanForSelfVehicleBookingReqrd && QrySelf != "")
                {
                    dtRec = GeneralClass.SelectionQuery(QrySelf);
                    // Merge without a primary key appends rows, so the self-vehicle lines follow
                    // all the docket lines instead of sorting in by challan number.
                    dtDet.Merge(dtRec);
                }

                // The grid shows the summary query, one row per bill (or per line for brokers with
                // a chosen party).
                dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = null;
                dgvList.DataSource = dt;

                // Layout and sums depend on column positions, which differ by type. Invoices (3
                // and 4) sum Amount, Tax and GrandTotal at positions 4 to 6. For example, amounts
                // 1000 and 2500.5 with tax 50 and 125.03 give a sub total of 3500.5, tax of 175.03
                // and a total of 3675.53.
                if (cbType.SelectedIndex == 3 || cbType.SelectedIndex == 4)
                {
                    // Number and date get 110 and 90. The party column is 325 wide here, against
                    // 525 for challans, which have fewer columns.
                    dgvList.Columns[0].Width = 110;
                    dgvList.Columns[1].Width = 90;
                    dgvList.Columns[2].Width = 325;
                    // Place stays left-aligned; the three amount columns are right-aligned.
                    dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    // Sums over the bound grid rows. Convert.ToSingle reads each cell, and a null
                    // cell counts as 0.
                    SubTAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[4].Value)));
                    txtSubTotal.Text = Math.Round(SubTAmount, 2).ToString();

                    // Tax and grand total are summed the same way, from positions 5 and 6.
                    TaxAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[5].Value)));
                    txtTax.Text = Math.Round(TaxAmount, 2).ToString();

                    TotAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[6].Value)));
                    txtTotal.Text = Math.Round(TotAmount, 2).ToString();
                }
                else if (cbType.SelectedIndex == 5)
                {
                    // Tax register: Amount is at position 3 and TaxPer at 4, so the sums take 3, 5
                    // and 6 and the percent is not totalled. Dockets of 1000 at 5% and 400 at 12%,
                    // with grand totals 1050 and 448, give a sub total of 1400, tax of 98 and a
                    // total of 1498.
                    dgvList.Columns[0].Width = 85;
                    dgvList.Columns[1].Width = 80;
                    dgvList.Columns[2].Width = 325;
                    dgvList.Columns[3].Width = 100;
                    dgvList.Columns[4].Width = 80;
                    dgvList.Columns[5].Width = 80;
                    dgvList.Columns[6].Width = 100;
                    dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvList.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvList.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                    SubTAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[3].Value)));
                    txtSubTotal.Text = Math.Round(SubTAmount, 2).ToString();

                    TaxAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[5].Value)));
                    txtTax.Text = Math.Round(TaxAmount, 2).ToString();

                    TotAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[6].Value)));
                    txtTotal.Text = Math.Round(TotAmount, 2).ToString();
                }
                else
                {
                    // Challan types have a single amount at position 4. It becomes the total, and
                    // the tax and sub-total boxes show 0. Challans of 1200, 800.5 and 450 show a
                    // total of 2450.5.
                    dgvList.Columns[0].Width = 110;
                    dgvList.Columns[1].Width = 90;
                    dgvList.Columns[2].Width = 525;
                    dgvList.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    dgvList.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    TotAmount = Convert.ToSingle(dgvList.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToSingle(r.Cells[4].Value)));
                    txtTotal.Text = Math.Round(TotAmount, 2).ToString();
                    txtTax.Text = "0";
                    txtSubTotal.Text = "0";
                }
                // Counts grid rows. AllowUserToAddRows is off, so no blank new-row is counted.
                // PRINT writes this value as the bill count.
                txtNoOfBills.Text = dgvList.Rows.Count.ToString();
                // With all bills listed, focus goes to the grid for picking a row; a single bill
                // leaves focus on the list.
                if (cbBills.SelectedIndex == 0) dgvList.Focus();
            }
        }

        /// <summary>
        /// Opens the clicked row's document in its entry form. The mode and the number from column
        /// 0 go into GeneralClass before the form is created. isfromDoubleclick is true only around
        /// Show: Show raises the new form's Load before returning, so Load can see the flag, and it
        /// is reset right after.
        /// </summary>
        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            switch (cbType.SelectedIndex)
            {
                // All three challan kinds open in frmTptDocketChallan in "IssueChallan" mode.
                case 0:
                case 1:
                case 2:
                    GeneralClass.BillChallanMode = "IssueChallan";
                    // Column 0 holds the challan or invoice number for these types.
                    GeneralClass.BillChhNoForOpen = dgvList.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    // The document window becomes a child of the same MDI parent as this report.
                    frmTptDocketChallan frmTI = new frmTptDocketChallan();
                    frmTI.MdiParent = this.MdiParent;
                    frmTI.Show();
                    // Resetting the flag here keeps later opens of the same forms, from anywhere
                    // else, from seeing a stale true.
                    GeneralClass.isfromDoubleclick = false;
                    break;

                // Sale invoices open in frmSaleBill and loader invoices (case 4) open in
                // frmLoaderSale, both in "Invoice" mode.
                case 3:
                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvList.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmSaleBill frmS = new frmSaleBill();
                    frmS.MdiParent = this.MdiParent;
                    frmS.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;

                case 4:
                    GeneralClass.BillChallanMode = "Invoice";
                    GeneralClass.BillChhNoForOpen = dgvList.CurrentRow.Cells[0].Value.ToString();
                    GeneralClass.isfromDoubleclick = true;
                    frmLoaderSale frmL = new frmLoaderSale();
                    frmL.MdiParent = this.MdiParent;
                    frmL.Show();
                    GeneralClass.isfromDoubleclick = false;
                    break;

                // Double-clicking a tax docket or received challan row has no effect.
                case 5:
                    break;

                case 6:
                    break;

                case 7:
                    break;

                case 8:
                    break;
            }
        }

    }
}
