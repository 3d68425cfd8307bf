/*
 * Builds or edits one own-vehicle trip by picking from that vehicle's bookings in a grid. The grid
 * is filled from V_TptBookingVehSelf, and ticked rows feed both the freight total and the rows
 * written on save. Opening a saved trip through LIST and Enter sets StatusCheck, which switches
 * SAVE off and MODIFY and DELETE on. MODIFY runs DeleteTrip and then WriteTrip under the same
 * number, so the grid as it stands becomes the whole trip.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DRATAVIO
{
    /// <summary>
    /// A trip of an own vehicle (tptTripManage) made of its bookings (tptVehBookingSelf): Get
    /// Bookings lists the vehicle's bookings on no trip yet (or on this one), the ticked ones are
    /// put on the trip (tptTripManageDetail) and get its number in VehTripNo, which the trip
    /// register reads. Deleting the trip frees its bookings.
    /// </summary>
    public partial class frmTptTripCreation : frmTptEntryBase
    {
        /// <summary>
        /// False for a new trip and true once fillTrip has loaded a saved one. SAVE refuses when it
        /// is true, MODIFY and DELETE refuse when it is false, and RefreshForm resets it.
        /// </summary>
        private bool StatusCheck = false;
        /// <summary>
        /// Holds vehicle names with their ledger codes; the combo shows only names, and VehCode
        /// maps them back.
        /// </summary>
        private DataTable dtVehicle;

        public frmTptTripCreation()
        {
            InitializeComponent();
        }

        private void frmTptTripCreation_Load(object sender, EventArgs e)
        {
            this.Top = 5;
            this.Left = 60;
            dtVehicle = SelectionQuery(" Select Party, LdgCode from mLedger Where TptType='Self Vehicle' Order By Party ");
            cbVehicle.DataSource = dtVehicle.AsEnumerable().Select(r => r["Party"].ToString()).ToList();
            RefreshForm();
        }

        public override void RefreshForm()
        {
            StatusCheck = false;
            cbTripNo.DataSource = null;
            // LIST binds this combo to the saved trip numbers, so the binding is dropped before
            // the new number is put in the text.
            cbTripNo.Text = NextNo("TR-", " Select TrpNo from tptTripManage Where CompId=? and FnYrCode=? ", GeneralClass.CompID, GeneralClass.FnYrCode);
            // Keeps the default date inside the financial year: when today is past FinyrEnd, the
            // year-end date is used instead.
            dtpTripDate.Value = DateTime.Now < GeneralClass.FinyrEnd ? DateTime.Now : GeneralClass.FinyrEnd;
            cbVehicle.SelectedIndex = -1;
            cbVehicle.Text = "";
            txtRemarks.Text = "";
            dgvBookings.Rows.Clear();
            MakeTotal();
        }

        private string VehCode
        {
            // Null when the combo text matches no vehicle name, for example after RefreshForm
            // empties it. With duplicate names the first match wins.
            get { return dtVehicle.AsEnumerable().Where(r => r["Party"].ToString() == cbVehicle.Text).Select(r => r["LdgCode"].ToString()).FirstOrDefault(); }
        }

        private void btnGetBookings_Click(object sender, EventArgs e)
        {
            if (VehCode == null)
            {
                MessageBox.Show("Select Vehicle Properly", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // False widens the list to bookings on no trip as well as those on the current number.
            FillBookings(false);
        }

        /// <summary>The vehicle's bookings on no trip or on this one; those on this one ticked.</summary>
        private void FillBookings(bool onlyThisTrip)
        {
            // The four "?" are bound by position: vehicle code, company, year and trip number. For
            // trip TR-5 with onlyThisTrip false, rows with VehTripNo 'TR-5', '' or null are
            // listed; Coalesce makes null and '' count alike.
            SQL = " Select VehBookingNo, VehBookingDdate, Party, FromStn, ToStn, VehFreight, VehTripNo from V_TptBookingVehSelf Where VehVehicleNo=? and CompId=? and FnYrCode=? " +
                  " and (VehTripNo=? " + (onlyThisTrip ? "" : " or Coalesce(VehTripNo,'')='' ") + ") Order By VehBookingDdate, VehBookingNo ";
            dgvBookings.Rows.Clear();
            // The cell values follow the grid's column order, and the first one ticks a row only
            // when its booking is already on the number in the box. Freight is stored as text with
            // two decimals and read back through Dec in MakeTotal.
            foreach (DataRow r in SelectionQuery(SQL, VehCode, GeneralClass.CompID, GeneralClass.FnYrCode, cbTripNo.Text.Trim()).Rows)
                dgvBookings.Rows.Add(r["VehTripNo"].ToString() == cbTripNo.Text.Trim(), r["VehBookingNo"].ToString(), Convert.ToDateTime(r["VehBookingDdate"]).ToString("dd/MM/yyyy"),
                                     r["Party"].ToString(), r["FromStn"].ToString(), r["ToStn"].ToString(), Dec(r["VehFreight"]).ToString("0.00"));
            MakeTotal();
        }

        private void dgvBookings_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The total is refreshed only once the edited cell leaves edit mode, so a tick counts
            // after the cell is left.
            MakeTotal();
        }

        private System.Collections.Generic.List<DataGridViewRow> Ticked
        {
            // Convert.ToBoolean gives false for a null cell value, so rows never ticked are left
            // out.
            get { return dgvBookings.Rows.Cast<DataGridViewRow>().Where(r => Convert.ToBoolean(r.Cells["Select"].Value)).ToList(); }
        }

        private void MakeTotal()
        {
            // Sums Freight over ticked rows only; with nothing ticked it shows 0.00.
            txtTotalFreight.Text = Ticked.Sum(r => Dec(r.Cells["Freight"].Value)).ToString("0.00");
        }

        /// <summary>
        /// Throws with a message that the calling SAVE or MODIFY shows in its catch.
        /// </summary>
        private void Validation()
        {
            if (VehCode == null) throw new Exception("Select Vehicle Properly");
            if (Ticked.Count == 0) throw new Exception("Select Bookings of the Trip");
        }

        private void WriteTrip()
        {
            string no = cbTripNo.Text.Trim();
            InsUpDeleCall(" Insert into tptTripManage (CompId, FnYrCode, TrpNo, TrpDate, TrpVehCode, TrpRemarks) values (?, ?, ?, ?, ?, ?) ",
                          GeneralClass.CompID, GeneralClass.FnYrCode, no, dtpTripDate.Value.Date, VehCode, txtRemarks.Text.Trim());
            // Serials run 1, 2, 3… in grid order over ticked rows only, so three ticked rows get 1
            // to 3 whatever their grid positions.
            int serial = 1;
            foreach (DataGridViewRow r in Ticked)
            {
                InsUpDeleCall(" Insert into tptTripManageDetail (CompId, FnYrCode, TrpNo, TrpSerial, TrpBookingNo) values (?, ?, ?, ?, ?) ",
                              GeneralClass.CompID, GeneralClass.FnYrCode, no, serial++, r.Cells["BookingNo"].Value.ToString());
                // This is what ties a booking to the trip, so the trip register and the next
                // FillBookings see it as taken.
                InsUpDeleCall(" Update tptVehBookingSelf set VehTripNo=? Where VehBookingNo=? and CompId=? and FnYrCode=? ",
                              no, r.Cells["BookingNo"].Value.ToString(), GeneralClass.CompID, GeneralClass.FnYrCode);
            }
        }

        private void DeleteTrip()
        {
            string no = cbTripNo.Text.Trim();
            // Bookings are freed first and set to '', which FillBookings' Coalesce test treats the
            // same as null, so they show again as available.
            InsUpDeleCall(" Update tptVehBookingSelf set VehTripNo='' Where VehTripNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tptTripManageDetail Where TrpNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
            InsUpDeleCall(" Delete from tptTripManage Where TrpNo=? and CompId=? and FnYrCode=? ", no, GeneralClass.CompID, GeneralClass.FnYrCode);
        }

        public override void SAVE()
        {
            try
            {
                // An opened trip must be changed through MODIFY, since saving again would write a
                // second header under the same number.
                if (StatusCheck) throw new Exception("Running in Modify Mode");
                if (MessageBox.Show("Are you sure to Save Trip ?", "Confirm for Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                // Rights are checked only after the user confirms, and Validation runs after that.
                CheckRights("OpSave");
                Validation();
                InTransaction(WriteTrip);
                MessageBox.Show("Trip Saved Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void MODIFY()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Open a Trip First (List)");
                if (MessageBox.Show("Are you sure to Modify Trip ?", "Confirm for Modify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpModify");
                Validation();
                // Deleting first frees every booking of the trip, so rows unticked during the edit
                // become free and ticked ones are reassigned with fresh serials.
                InTransaction(() => { DeleteTrip(); WriteTrip(); });
                MessageBox.Show("Trip Modified Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        public override void DELETE()
        {
            try
            {
                if (!StatusCheck) throw new Exception("Open a Trip First (List)");
                if (MessageBox.Show("Are you sure to Delete Trip ?", "Confirm for Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
                CheckRights("OpDelete");
                InTransaction(DeleteTrip);
                MessageBox.Show("Trip Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                RefreshForm();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>Lists the year's trips in the number box; Enter on one opens it.</summary>
        public override void LIST()
        {
            // Restricted to the current company and year, ordered by date and then number.
            DataTable dt = SelectionQuery(" Select TrpNo from tptTripManage Where CompId=? and FnYrCode=? Order By TrpDate, TrpNo ", GeneralClass.CompID, GeneralClass.FnYrCode);
            cbTripNo.DataSource = dt.AsEnumerable().Select(r => r["TrpNo"].ToString()).ToList();
            // The list drops open only when there is at least one trip.
            cbTripNo.DroppedDown = dt.Rows.Count > 0;
        }

        private void cbTripNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Opens whatever the box holds, typed or picked, and does nothing for other keys.
            if (e.KeyChar == (char)Keys.Enter) fillTrip(cbTripNo.Text);
        }

        private void fillTrip(string no)
        {
            // The left join still loads a trip whose vehicle ledger is missing; Party is then
            // empty and VehCode null, so Validation blocks a later modify.
            DataTable dt = SelectionQuery(" Select TrpNo, TrpDate, Party, TrpRemarks from tptTripManage Left Join mLedger on tptTripManage.TrpVehCode=mLedger.LdgCode " +
                                          " Where TrpNo=? and tptTripManage.CompId=? and tptTripManage.FnYrCode=? ", no.Trim(), GeneralClass.CompID, GeneralClass.FnYrCode);
            // On an unknown number nothing is changed, and StatusCheck keeps its previous value.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Trip Not Found", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            cbTripNo.DataSource = null;
            cbTripNo.Text = dt.Rows[0]["TrpNo"].ToString();
            dtpTripDate.Value = Convert.ToDateTime(dt.Rows[0]["TrpDate"]);
            cbVehicle.Text = dt.Rows[0]["Party"].ToString();
            txtRemarks.Text = dt.Rows[0]["TrpRemarks"].ToString();
            // Only this trip's bookings are listed, and all of them ticked. Pressing Get Bookings
            // afterwards adds the free ones unticked, since the number box still holds this trip.
            FillBookings(true);
            // Set last, so a trip counts as open only after its header and bookings are on screen.
            StatusCheck = true;
        }
    }
}
