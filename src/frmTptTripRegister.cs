/*
 * Lists own-vehicle trips in the chosen date range, one row per booking placed on each trip, with
 * that booking's freight, advance and expense columns. Trips and bookings are matched by trip
 * number and company. An optional vehicle name narrows the result, and two column captions can be
 * renamed from company settings.
 */
using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// The trips of own vehicles (frmTptTripCreation) of a date range, each with the bookings
    /// put on it (tptVehBookingSelf.VehTripNo) and their income and expenses.
    /// </summary>
    public partial class frmTptTripRegister : frmTptRegisterBase
    {
        public frmTptTripRegister()
        {
            InitializeComponent();
        }

        protected override string FilterCaption { get { return "Vehicle"; } }

        protected override DataTable FilterItems()
        {
            // These names are what the filter compares against Veh.Party in Report.
            return SelectionQuery(" Select Party from mLedger Where TptType='Self Vehicle' Order By Party ");
        }

        protected override DataTable Report()
        {
            // The inner join on VehTripNo leaves out trips that have no bookings. Filter is bound
            // twice for the two "?" in "(? is null or Veh.Party=?)", so a null Filter keeps every
            // vehicle.
            SQL = " Select TrpNo as TripNo, TrpDate as TripDate, Veh.Party as Vehicle, VehBookingNo as BookingNo, VehBookingDdate as BookingDate, " +
                  " V_TptBookingVehSelf.Party, FromStn, ToStn, VehFreight as Freight, VehAdvance as Advance, VehFuel as Fuel, VehTollTax as TollTax, " +
                  " VehClaim as Claim, VehRunExp as RunExp, VehCommission as Commission, VehOthExp as OtherExp " +
                  " from tptTripManage Join V_TptBookingVehSelf on V_TptBookingVehSelf.VehTripNo=tptTripManage.TrpNo and V_TptBookingVehSelf.CompId=tptTripManage.CompId " +
                  " Left Join mLedger as Veh on tptTripManage.TrpVehCode=Veh.LdgCode " +
                  " Where tptTripManage.CompId=? and tptTripManage.FnYrCode=? and TrpDate between ? and ? and (? is null or Veh.Party=?) " +
                  " Order By TrpDate, TrpNo, VehBookingDdate ";
            // Parameters are bound in the order of the "?": company, year, start date, end date,
            // then Filter twice.
            DataTable dt = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo, Filter, Filter);
            // the vehicle booking's own captions for these two heads
            if (!String.IsNullOrEmpty(GeneralClass.TptClaimHeadingVehBook)) dt.Columns["Claim"].Caption = GeneralClass.TptClaimHeadingVehBook;
            if (!String.IsNullOrEmpty(GeneralClass.TptCommissionHeadingVehBook)) dt.Columns["Commission"].Caption = GeneralClass.TptCommissionHeadingVehBook;
            return dt;
        }
    }
}
