/*
 * Lists self-vehicle bookings from the V_TptBookingVehSelf view in dgvList, one filter at a time.
 * On Load, RefreshForm fills the filter dropdowns from mLedger, mDistrict and tptVehBookingSelf.
 * Each filter control, when Enter is pressed, builds a SELECT with the same twenty-column list
 * plus its own WHERE clause, binds the returned DataTable to dgvList and then calls GridSetting,
 * which depends on that column order. All of these methods overwrite the shared SQL field before
 * querying. Double-clicking a row opens the booking form through static flags on GeneralClass, and
 * the export button copies whatever the grid currently shows into an .xls file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;

namespace DRATAVIO
{
    public partial class frmTptBookedListVehSelf : Form, ICommon
    {
        /// <summary>
        /// Scratch buffer for the query text; every fill and filter method overwrites it just
        /// before calling GeneralClass.SelectionQuery, so it never carries a value from one call to
        /// the next.
        /// </summary>
        string SQL = String.Empty;
        /// <summary>
        /// Holds the last mDistrict result, including DstCode, although the combo shows only the
        /// District column.
        /// </summary>
        System.Data.DataTable dtFromStations;
        System.Data.DataTable dtToStations;
        System.Data.DataTable dtMobiles;
        /// <summary>
        /// Stays null unless RefreshForm runs with OwnerAndDriverLedgerAtBookingReqrd set, because
        /// only then are fillOwner and fillDriver called.
        /// </summary>
        System.Data.DataTable dtOwner = null;
        System.Data.DataTable dtDriver = null;
        /// <summary>
        /// Only builds the controls; the dropdowns are filled later, when Load calls RefreshForm.
        /// </summary>
        public frmTptBookedListVehSelf()
        {
            InitializeComponent();
        }

        private void frmTptBookedListVehSelf_Load(object sender, EventArgs e)
        {
            // Places the form near the top left of its parent before the lists are loaded.
            this.Top = 5;
            this.Left = 65;
            RefreshForm();
        }

        void fillOwner()
        {
            // The setting is compared to the exact string "True", so any other spelling, such as
            // "true", takes the else branch and lists owners from every company.
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Party, LdgCode from mLedger Where TptType='Vehicle Owner' and CompId='"+ GeneralClass.CompID +"' Order By Party ";
            else
                SQL = " Select Party, LdgCode from mLedger Where TptType='Vehicle Owner' Order By Party ";

            dtOwner = GeneralClass.SelectionQuery(SQL);
            // Only the Party names go into the combo; LdgCode stays in dtOwner and is not looked
            // up anywhere in this form.
            List<string> Ledgers = dtOwner.AsEnumerable()
                                .Select(r => r["Party"].ToString()).ToList();
            cbOwner.DataSource = Ledgers;
            cbOwner.Text = null;
        }
        void fillDriver()
        {
            // Same company rule as fillOwner, but selects ledgers whose TptType is 'Vehicle
            // Driver'.
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Party, LdgCode from mLedger Where TptType='Vehicle Driver' and CompId='" + GeneralClass.CompID + "' Order By Party ";
            else
                SQL = " Select Party, LdgCode from mLedger Where TptType='Vehicle Driver' Order By Party ";

            dtDriver = GeneralClass.SelectionQuery(SQL);
            List<string> Ledgers = dtDriver.AsEnumerable()
                                .Select(r => r["Party"].ToString()).ToList();
            cbDriver.DataSource = Ledgers;
            cbDriver.Text = null;
        }
        void fillBookingNos()
        {
            string BknNo = "";
            // Unlike the party and vehicle lists, booking numbers are always limited to the
            // current company and financial year, whatever JointMastersReqrd says.
            SQL = " Select VehBookingNo from tptVehBookingSelf Where CompId='" + GeneralClass.CompID + "' and FnYrCode='" + GeneralClass.FnYrCode + "' Order by VehBookingNo ";
            BknNo = "VehBookingNo";

            System.Data.DataTable dtBookings = GeneralClass.SelectionQuery(SQL);
            // BknNo must match the column name selected above; if the SELECT is renamed without
            // changing it, the indexer throws.
            List<string> Bookingnos = dtBookings.AsEnumerable()
                                .Select(r => r[BknNo].ToString()).ToList();
            cbBookingNo.DataSource = Bookingnos;
            cbBookingNo.Text = null;
        }
        void fillParty()
        {
            // Parties come from mLedger rows with TptType 'Party', filtered by company only when
            // joint masters are switched on.
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = "Select Party from mLedger Where TptType='Party' and CompID='" + GeneralClass.CompID + "' Order by Party ";
            else
                SQL = "Select Party from mLedger Where TptType='Party' Order by Party";
            System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
            List<string> Parties = dt.AsEnumerable()
                                .Select(r => r["Party"].ToString()).ToList();
            cbParty.DataSource = Parties;
            cbParty.Text = null;
        }
        void fillVehicle()
        {
            // Vehicles are mLedger rows with TptType 'Self Vehicle'; the names shown here are
            // matched later against the Vehicle column of the view in cbVehicle_KeyPress.
            if (GeneralClass.JointMastersReqrd == "True")
                SQL = " Select Party from mLedger where TptType='Self Vehicle' and CompId='" + GeneralClass.CompID + "' order by Party ";
            else
                SQL = " Select Party from mLedger where TptType='Self Vehicle' order by Party ";
            System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
            List<string> Vehicles = dt.AsEnumerable()
                                .Select(r => r["Party"].ToString()).ToList();
            cbVehicle.DataSource = Vehicles;
            cbVehicle.Text = null;
        }
        void fillFromStations()
        {
            // From and to stations run the same query separately, so each combo gets its own list
            // and choosing in one does not move the other.
            SQL = " Select District, DstCode from mDistrict Order by District ";
            dtFromStations = GeneralClass.SelectionQuery(SQL);
            List<string> FromStations = dtFromStations.AsEnumerable()
                                .Select(r => r["District"].ToString()).ToList();
            cbFromStations.DataSource = FromStations;
            cbFromStations.Text = null;
        }
        void fillToStations()
        {
            SQL = " Select District, DstCode from mDistrict Order by District ";
            dtToStations = GeneralClass.SelectionQuery(SQL);
            List<string> ToStations = dtToStations.AsEnumerable()
                                .Select(r => r["District"].ToString()).ToList();
            cbToStations.DataSource = ToStations;
            cbToStations.Text = null;
        }
        void fillMobileNos()
        {
            // Takes every mLedger row with a non-zero Mobile2, across all companies; cbMobiles is
            // hidden by the designer and no filter here reads it.
            SQL = " Select Mobile2 from mLedger Where Mobile2 != 0 Order by Mobile2 ";
            dtMobiles = GeneralClass.SelectionQuery(SQL);
            List<string> Mobiles = dtMobiles.AsEnumerable()
                                .Select(r => r["Mobile2"].ToString()).ToList();
            cbMobiles.DataSource = Mobiles;
            cbMobiles.Text = null;
        }
        /// <summary>
        /// Resets the form to its first state: the start date becomes the financial-year start, the
        /// grid is emptied and every list is reloaded. dtpBookingTo is not set here, so it keeps
        /// whatever value it already had.
        /// </summary>
        public void RefreshForm()
        {
            dtpBookingFrom.Value = GeneralClass.FinYrSt;
            dgvList.DataSource = null;
            fillBookingNos();
            fillParty();
            fillVehicle();
            fillFromStations();
            fillToStations();
            fillMobileNos();
            // The owner and driver controls are only ever made visible here; if the flag is off
            // they keep the hidden state set in the designer, and once shown they are never hidden
            // again.
            if (GeneralClass2.OwnerAndDriverLedgerAtBookingReqrd)
            {
                fillOwner();
                fillDriver();
                lblOwner.Visible = true;
                cbOwner.Visible = true;
                lblDriver.Visible = true;
                cbDriver.Visible = true;
            }  
        }

        /// <summary>
        /// SAVE, MODIFY, DELETE, LIST, SHOW and PRINT come from ICommon and have empty bodies, so a
        /// call through that interface does nothing on this list form.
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
        /// The only ICommon member here that acts; it closes the form.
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
        public void PRINT()
        {
        }

        private void cbBookingNo_Enter(object sender, EventArgs e)
        {
            // Opens the dropdown as soon as the combo gets focus, so the user can choose without
            // clicking the arrow.
            cbBookingNo.DroppedDown = true;
        }
        private void cbBookingNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // (char)Keys.Enter is 13, the carriage return that KeyPress reports for the Enter key.
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The lookup by booking number ignores both date pickers and filters only by
                // company. Single quotes in the chosen text are doubled, so a value with an
                // apostrophe stays inside the quoted SQL literal.
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                      " from V_TptBookingVehSelf Where VehBookingNo='" + cbBookingNo.Text.ToString().Replace("'", "''") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }

        private void cbFromStations_Enter(object sender, EventArgs e)
        {
            cbFromStations.DroppedDown = true;
        }
        private void cbFromStations_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs a from-station search inside the booking date range; the dates are
            // written as yyyy-MM-dd text, which drops the time part of the pickers, and BETWEEN
            // includes both end days.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                      " from V_TptBookingVehSelf Where FromStn='" + cbFromStations.Text.ToString().Replace("'", "''") + "' and VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
            else if (e.KeyChar == ' ')
                cbFromStations.SelectedIndex = -1;
        }

        private void cbToStations_Enter(object sender, EventArgs e)
        {
            cbToStations.DroppedDown = true;
        }
        private void cbToStations_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                      " from V_TptBookingVehSelf Where ToStn='" + cbToStations.Text.ToString().Replace("'", "''") + "' and VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
            else if (e.KeyChar == ' ')
                cbToStations.SelectedIndex = -1;
        }

        private void dtpBookingTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the end date runs the plain date-range search with no other filter; this is
            // where the focus lands after Enter on the start date.
            if (e.KeyChar == (char)Keys.Enter)
            {
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                      " from V_TptBookingVehSelf Where VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }

        private void cbParty_Enter(object sender, EventArgs e)
        {
            cbParty.DroppedDown = true;
        }
        private void cbParty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // The party filter uses the CompID spelling of the column, unlike the CompId in
                // the other queries.
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                      " from V_TptBookingVehSelf Where Party='" + cbParty.Text.ToString().Replace("'", "''") + "' and VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompID='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }

        private void cbVehicle_Enter(object sender, EventArgs e)
        {
            cbVehicle.DroppedDown = true;
        }
        private void cbVehicle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Vehicle names must match the view's Vehicle column exactly, since the comparison
                // is =, not LIKE.
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                      " from V_TptBookingVehSelf Where Vehicle='" + cbVehicle.Text.ToString().Replace("'", "''") + "' and VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }

        private void dtpBookingFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on the start date does not search by itself; it only moves focus to the end
            // date, so a date search takes two Enter presses.
            if (e.KeyChar == (char)Keys.Enter)
                this.dtpBookingTo.Focus();
        }

        private void dgvList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Cell 0 is BookingNo in every query on this form, so a row without a booking number,
            // or no current row at all, opens nothing.
            if (this.dgvList.CurrentRow == null || this.dgvList.CurrentRow.Cells[0].Value == null)
                return;
            DRATAVIO.frmTptVehBooking ObjFrm = new DRATAVIO.frmTptVehBooking();
            // The booking number and flag are handed over through static fields on GeneralClass
            // rather than through the new form's constructor, so they must be set before Show.
            GeneralClass.BillChhNoForOpen = this.dgvList.CurrentRow.Cells[0].Value.ToString();
            GeneralClass.isfromDoubleclick = true;
            ObjFrm.MdiParent = MdiParent;
            ObjFrm.Show();
            // Show raises the new form's Load before it returns, so the flag is true while that
            // form opens and is set back to false straight after, and later forms opened normally
            // do not see it.
            GeneralClass.isfromDoubleclick = false;
        }
        /// <summary>
        /// Uses fixed column positions from the shared SELECT: with BookingNo at 0, columns 7 to 18
        /// are Freight, Advance, Detention, Labour, Balance, Fuel, TollTax, Claim, RunningExp,
        /// Commission, OtherExp and Differ, which are right-aligned, while Remarks at 19 stays
        /// left-aligned. A query with fewer than 19 columns makes this throw.
        /// </summary>
        void GridSetting()
        {
            dgvList.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvList.Columns[18].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }


        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Starts Excel through COM interop; the objects created here are closed and released
            // in the finally block below.
            Microsoft.Office.Interop.Excel.Application xcelApp = new Microsoft.Office.Interop.Excel.Application();
            if (xcelApp == null)
            {
                MessageBox.Show("Excel is not properly installed!!");
            }
            else
            {
                Workbook xcelBook;
                object misValue = System.Reflection.Missing.Value;
                xcelBook = xcelApp.Workbooks.Add(misValue);
                // The array has room for six sheets, but only index 0 is filled and released.
                Worksheet[] xcelSheets = new Worksheet[6];
                xcelSheets[0] = (Worksheet)xcelBook.Worksheets[1];
                xcelSheets[0].Name = "Veh(Self) Booking Register";
                // In a new workbook the active cell is A1, so the bold font set next applies to
                // row 1, where the headers are written.
                Microsoft.Office.Interop.Excel.Range excelCellrange = xcelApp.ActiveCell;

                //Worksheet Header
                excelCellrange.EntireRow.Font.Bold = true;


                // This loop runs exactly once and writes the column headers to row 1; Excel's
                // Cells indexes start at 1, so grid column 0 goes to column 1.
                for (int rowcount = 0; rowcount < 1; rowcount++)
                {
                    for (int colcount = 0; colcount < dgvList.Columns.Count; colcount++)
                    {
                        xcelSheets[0].Cells[rowcount + 1, colcount + 1] = dgvList.Columns[colcount].HeaderText.ToString(); // Worksheet Header 
                    }
                }

                // Data starts at row 2, below the headers: grid row 0, column 0 goes to cell A2.
                // AllowUserToAddRows is false, so Rows.Count holds only real data rows and no
                // blank new row is exported.
                for (int rowcount = 0; rowcount < dgvList.Rows.Count; rowcount++)
                {
                    for (int colcount = 0; colcount < dgvList.Columns.Count; colcount++)
                    {
                        // Every value goes in as its string form, and a null cell is written as an
                        // empty string.
                        if (dgvList.Rows[rowcount].Cells[colcount].Value != null)
                            xcelSheets[0].Cells[rowcount + 2, colcount + 1] = dgvList.Rows[rowcount].Cells[colcount].Value.ToString();
                        else
                        {
                            xcelSheets[0].Cells[rowcount + 2, colcount + 1] = "";
                        }
                    }
                }

                try
                {
                    // Saves to VehSelfBookingRegister.xls in the program's startup folder in the
                    // xlWorkbookNormal format, with the same name on every export.
                    xcelBook.SaveAs(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "VehSelfBookingRegister.xls"), XlFileFormat.xlWorkbookNormal, misValue, misValue, misValue, misValue, XlSaveAsAccessMode.xlExclusive, misValue, misValue, misValue, misValue, misValue);
                }
                finally
                {
                    // Runs even if SaveAs throws: the workbook is closed without saving again,
                    // Excel is told to quit, and the sheet, workbook and application COM objects
                    // are released in that order.
                    xcelBook.Close(false, misValue, misValue);
                    xcelApp.Quit();
                    for (int cnt = 0; cnt < 1; cnt++)
                    {
                        Marshal.ReleaseComObject(xcelSheets[cnt]);

                    }
                    Marshal.ReleaseComObject(xcelBook);
                    Marshal.ReleaseComObject(xcelApp);
                }

                // Only reached when SaveAs succeeds; if it throws, the finally block still runs
                // and the exception skips this message.
                MessageBox.Show("Excel file created");
            }
        }

        private void chbPendingDelivery_CheckedChanged(object sender, EventArgs e)
        {
            // Only checking the box runs the search; unchecking it leaves the current grid as it
            // is. This query keeps rows whose VehPodDate equals the fixed date literal and ignores
            // both date pickers.
            if (chbPendingDelivery.Checked == true)
            {
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks" +
                      " from V_TptBookingVehSelf Where VehPodDate='1900-01-01' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }

        private void cbOwner_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown compares KeyData, which includes modifier keys, so only a plain Enter
            // matches and Shift+Enter or Ctrl+Enter does nothing.
            if (e.KeyData == Keys.Return)
            {
                // Searches on the view's VehOwnerName column within the booking date range and the
                // current company.
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                     " from V_TptBookingVehSelf Where VehOwnerName='" + cbOwner.Text.ToString().Replace("'", "''") + "' and VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }

        private void cbDriver_KeyDown(object sender, KeyEventArgs e)
        {
            // Same pattern as cbOwner_KeyDown, but matches the selected name against
            // VehDriverName.
            if (e.KeyData == Keys.Return)
            {
                SQL = " Select VehBookingNo as BookingNo, VehGrNo as GRNo, VehBookingDdate as Date, Vehicle, Party, FromStn , ToStn as Destination, VehFreight as Freight,  VehAdvance+VehAdvanceCashOnly as Advance, VehDetention as Detention, VehLabour as Labour, VehBalance as Balance, VehFuel as Fuel, VehTollTax as TollTax,  VehClaim as Claim, VehRunExp as RunningExp, VehCommission as Commission, VehOthExp as OtherExp, VehDiffer as Differ, VehRemarks as Remarks " +
                     " from V_TptBookingVehSelf Where VehDriverName='" + cbDriver.Text.ToString().Replace("'", "''") + "' and VehBookingDdate between '" + dtpBookingFrom.Value.ToString("yyyy-MM-dd") + "' and  '" + dtpBookingTo.Value.ToString("yyyy-MM-dd") + "' and CompId='" + GeneralClass.CompID + "' ";
                System.Data.DataTable dt = GeneralClass.SelectionQuery(SQL);
                dgvList.DataSource = dt;
                GridSetting();
            }
        }
    }
}
