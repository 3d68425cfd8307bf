using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Bookings per broker over a date range. A Logistics company books GRs and loads them on a
    /// broker's challan, so each GR of the challans of the range is listed under the challan's
    /// broker; other companies list their bookings (V_TptBooking) by the booking's broker. The
    /// brokers are those of the booked list: mDoctors when ledgers are kept of vehicles, else
    /// the ledgers of type Broker.
    /// </summary>
    public partial class frmTptBrokerWiseBooking : frmTptRegisterBase
    {
        public frmTptBrokerWiseBooking()
        {
            InitializeComponent();
        }

        private string Brokers
        {
            get
            {
                if (GeneralClass.CompSubType != "Logistics" && GeneralClass.LedgerMaintainOf == "Vehicle")
                    return " (Select Doctor AS Party, DoctCode AS LdgCode from mDoctors) ";
                return " (Select Party, LdgCode from mLedger Where TptType='Broker') ";
            }
        }

        protected override string FilterCaption { get { return "Broker"; } }

        protected override DataTable FilterItems()
        {
            return SelectionQuery(" Select Party from " + Brokers + " as Brok Order By Party ");
        }

        protected override DataTable Report()
        {
            if (GeneralClass.CompSubType == "Logistics")
                SQL = " Select Brok.Party as Broker, tptDocChallan.tSchChallanNo as ChallanNo, tSchChallanDate as ChallanDate, Veh.Party as Vehicle, " +
                      " DocLrNo as GRNo, DocLrDate as GRDate, GrParty.Party as Party, DocNoOfCase as Cases, DocGrandTotal as GRAmount " +
                      " from tptDocChallan Join tptDocChallanDetails on tptDocChallanDetails.tSchChallanNo=tptDocChallan.tSchChallanNo and tptDocChallanDetails.CompId=tptDocChallan.CompId " +
                      " Join tptBookingDocket on tptBookingDocket.DocLrNo=tptDocChallanDetails.tSchLrNo and tptBookingDocket.CompId=tptDocChallan.CompId " +
                      " Join " + Brokers + " as Brok on tptDocChallan.tSchBrokCode=Brok.LdgCode " +
                      " Left Join mLedger as Veh on tptDocChallan.tSchVehCode=Veh.LdgCode " +
                      " Left Join mLedger as GrParty on tptBookingDocket.DocParty=GrParty.LdgCode " +
                      " Where tptDocChallan.CompId=? and tptDocChallan.FnYrCode=? and tSchChallanDate between ? and ? and (? is null or Brok.Party=?) " +
                      " Order By Brok.Party, tSchChallanDate, tptDocChallan.tSchChallanNo, DocLrNo ";
            else
                SQL = " Select Brok.Party as Broker, BookingNo, BookingDate, Vehicle, LrNo as GRNo, Party, FromStn, ToStn, " +
                      " Freight, AdvancePaid as Advance, Commission " +
                      " from V_TptBooking Join " + Brokers + " as Brok on V_TptBooking.Broker=Brok.LdgCode " +
                      " Where V_TptBooking.CompId=? and V_TptBooking.FnYrCode=? and BookingDate between ? and ? and (? is null or Brok.Party=?) " +
                      " Order By Brok.Party, BookingDate, BookingNo ";
            return SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo, Filter, Filter);
        }
    }
}
