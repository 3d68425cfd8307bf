/*
 * Supplies the commission register's pieces to frmTptRegisterBase: a caption and a list of ledger
 * names for the Broker / Party filter, a query that unions four kinds of commission entries, and a
 * print hand-off. Report reads DateFrom, DateTo and Filter from the base form and binds them, with
 * the company and financial year, as positional parameters. Every branch projects the same seven
 * columns, so the outer select can filter and sort them as one set.
 */
using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// Commission over a date range by broker or party: the commission of the challans
    /// (tptDocChallan.tSchComission, on the vehicle's freight), of the bookings (V_TptBooking,
    /// by broker) and the commission taken on challan receipts and on issues to a third party
    /// (frmTptDocChallanRecvCommDetails). PRINT puts the rows in rTptCommissionRegister for the
    /// viewer's "CommissionRegister".
    /// </summary>
    public partial class frmTptCommissionRegister : frmTptRegisterBase
    {
        public frmTptCommissionRegister()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Label shown beside the filter list that FilterItems fills.
        /// </summary>
        protected override string FilterCaption { get { return "Broker / Party"; } }

        protected override DataTable FilterItems()
        {
            // Both ledger types are listed because the receipt and third-party branches put the
            // party's name in the Broker column that the filter is matched against.
            return SelectionQuery(" Select Party from mLedger Where TptType IN ('Broker','Party') Order By Party ");
        }

        protected override DataTable Report()
        {
            // Challan and booking rows are kept only where commission is non-zero; receipt and
            // third-party rows carry no such test. The outer (? is null or Broker=?) lets every
            // row through when Filter is null, and otherwise keeps rows whose Broker name equals
            // the chosen ledger name. Rows sort by date, then type, then number.
            SQL = " Select EntryType, EntryNo, EntryDate, Broker, Vehicle, Freight, Commission from ( " +
                  " Select 'Challan' as EntryType, tSchChallanNo as EntryNo, tSchChallanDate as EntryDate, Brok.Party as Broker, Veh.Party as Vehicle, tSchFreightVeh as Freight, tSchComission as Commission " +
                  " from tptDocChallan Left Join mLedger as Brok on tptDocChallan.tSchBrokCode=Brok.LdgCode Left Join mLedger as Veh on tptDocChallan.tSchVehCode=Veh.LdgCode " +
                  " Where tSchComission<>0 and tptDocChallan.CompId=? and tptDocChallan.FnYrCode=? and tSchChallanDate between ? and ? " +
                  " Union All " +
                  " Select 'Booking', BookingNo, BookingDate, Brok.Party, Vehicle, Freight, Commission " +
                  " from V_TptBooking Left Join mLedger as Brok on V_TptBooking.Broker=Brok.LdgCode " +
                  " Where Commission<>0 and V_TptBooking.CompId=? and V_TptBooking.FnYrCode=? and BookingDate between ? and ? " +
                  " Union All " +
                  " Select 'Challan Receipt', tptDocChallanReceive.tSchrRecvNo, tSchrRecvDate, Par.Party, Veh.Party, tSchrGrandTotal, tSchcCommission " +
                  " from tptDocChallanRecvCommDet Join tptDocChallanReceive on tptDocChallanReceive.tSchrRecvNo=tptDocChallanRecvCommDet.tSchrRecvNo and tptDocChallanReceive.CompId=tptDocChallanRecvCommDet.CompId " +
                  " Left Join mLedger as Par on tptDocChallanReceive.tSchrLdgCode=Par.LdgCode Left Join mLedger as Veh on tptDocChallanReceive.tSchrVehCode=Veh.LdgCode " +
                  " Where tptDocChallanReceive.CompId=? and tptDocChallanReceive.FnYrCode=? and tSchrRecvDate between ? and ? " +
                  " Union All " +
                  " Select 'Third Party', tptDocChRecIssToThr.tIthrRecvNo, tIthrRecvDate, Par.Party, Veh.Party, tIthrGrandTotal, tIthrcCommission " +
                  " from tptDocChRecIssToThrCommDet Join tptDocChRecIssToThr on tptDocChRecIssToThr.tIthrRecvNo=tptDocChRecIssToThrCommDet.tIthrRecvNo and tptDocChRecIssToThr.CompId=tptDocChRecIssToThrCommDet.CompId " +
                  " Left Join mLedger as Par on tptDocChRecIssToThr.tIthrLdgCode=Par.LdgCode Left Join mLedger as Veh on tptDocChRecIssToThr.tIthrVehCode=Veh.LdgCode " +
                  " Where tptDocChRecIssToThr.CompId=? and tptDocChRecIssToThr.FnYrCode=? and tIthrRecvDate between ? and ? " +
                  " ) as Comm Where (? is null or Broker=?) Order By EntryDate, EntryType, EntryNo ";
            // Placeholders are positional: each of the four branches takes company, year,
            // from-date and to-date in that order, and the outer filter takes Filter twice, so 4 ×
            // 4 + 2 = 18 arguments. Adding a branch or reordering a Where clause means adjusting
            // this argument list to match.
            object[] range = { GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo };
            return SelectionQuery(SQL, range[0], range[1], range[2], range[3], range[0], range[1], range[2], range[3],
                                  range[0], range[1], range[2], range[3], range[0], range[1], range[2], range[3], Filter, Filter);
        }

        public override void PRINT()
        {
            // Hands the report rows to the viewer under the table and report names the printed
            // layout expects.
            PrintTable("rTptCommissionRegister", "CommissionRegister", new RptVouchers());
        }
    }
}
