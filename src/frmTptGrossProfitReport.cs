using System;
using System.Data;

namespace DRATAVIO
{
    /// <summary>
    /// GR-wise gross profit over a date range. A Logistics company earns a GR's total
    /// (tptBookingDocket.DocGrandTotal) and pays the hire of the vehicle of the challan it went
    /// on (tSchFreightVeh), shared among the challan's GRs in proportion to their totals. Other
    /// companies earn a booking's gross amount and pay its vehicle freight (V_TptBooking). PRINT
    /// puts the rows in rTptGrossProfit for the viewer's "TptGrossProfitDocket" or
    /// "TptGrossProfit".
    /// </summary>
    public partial class frmTptGrossProfitReport : frmTptRegisterBase
    {
        public frmTptGrossProfitReport()
        {
            InitializeComponent();
        }

        protected override string FilterCaption { get { return "Party"; } }

        protected override DataTable FilterItems()
        {
            return SelectionQuery(" Select Party from mLedger Where TptType='Party' Order By Party ");
        }

        protected override DataTable Report()
        {
            if (GeneralClass.CompSubType == "Logistics")
                SQL = " Select DocLrNo as GrNo, DocLrDate as GrDate, GrParty.Party, tptDocChallan.tSchChallanNo as ChallanNo, Veh.Party as Vehicle, " +
                      " DocGrandTotal as Income, Round(Coalesce(tSchFreightVeh * DocGrandTotal / NullIf(ChTot.GrTotal, 0), 0), 2) as Expense " +
                      " from tptBookingDocket Left Join mLedger as GrParty on tptBookingDocket.DocParty=GrParty.LdgCode " +
                      " Left Join tptDocChallanDetails on tptDocChallanDetails.tSchLrNo=tptBookingDocket.DocLrNo and tptDocChallanDetails.CompId=tptBookingDocket.CompId " +
                      " Left Join tptDocChallan on tptDocChallan.tSchChallanNo=tptDocChallanDetails.tSchChallanNo and tptDocChallan.CompId=tptDocChallanDetails.CompId " +
                      " Left Join mLedger as Veh on tptDocChallan.tSchVehCode=Veh.LdgCode " +
                      " Left Join (Select ChD.tSchChallanNo, ChD.CompId, Sum(ChG.DocGrandTotal) as GrTotal from tptDocChallanDetails as ChD " +
                      "   Join tptBookingDocket as ChG on ChG.DocLrNo=ChD.tSchLrNo and ChG.CompId=ChD.CompId Group By ChD.tSchChallanNo, ChD.CompId) as ChTot " +
                      "   on ChTot.tSchChallanNo=tptDocChallan.tSchChallanNo and ChTot.CompId=tptDocChallan.CompId " +
                      " Where DocCancel=0 and tptBookingDocket.CompId=? and tptBookingDocket.FnYrCode=? and DocLrDate between ? and ? and (? is null or GrParty.Party=?) " +
                      " Order By DocLrDate, DocLrNo ";
            else
                SQL = " Select LrNo as GrNo, LrDate as GrDate, Party, BookingNo as ChallanNo, Vehicle, GrossAmount as Income, Freight as Expense " +
                      " from V_TptBooking Where CompId=? and FnYrCode=? and BookingDate between ? and ? and (? is null or Party=?) " +
                      " Order By BookingDate, BookingNo ";
            DataTable dt = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo, Filter, Filter);
            dt.Columns.Add("Profit", typeof(decimal));
            foreach (DataRow r in dt.Rows) r["Profit"] = Dec(r["Income"]) - Dec(r["Expense"]);
            if (GeneralClass.CompSubType != "Logistics") dt.Columns["ChallanNo"].Caption = "BookingNo";
            return dt;
        }

        public override void PRINT()
        {
            PrintTable("rTptGrossProfit", GeneralClass.CompSubType == "Logistics" ? "TptGrossProfitDocket" : "TptGrossProfit", new RptMasters());
        }
    }
}
