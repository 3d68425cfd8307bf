/*
 * Builds the rows of the vehicle-wise gross profit report in memory. One grouped query totals
 * bookings per vehicle name and a second totals other expenses per vehicle name; the second's nine
 * heads are then merged onto the first's rows by that name. Each row gets a total of fifteen
 * expense figures and a profit. Rows not matching Filter are dropped and column captions are set
 * for display, and PRINT hands the result to PrintTable.
 */
using System;
using System.Data;
using System.Linq;

namespace DRATAVIO
{
    /// <summary>
    /// Income less expenses of each own vehicle over a date range: its bookings
    /// (tptVehBookingSelf: freight and detention earned; fuel, toll, claim, running expenses,
    /// commission and other expenses paid) and its other expenses by head
    /// (frmTptVehOtherExpensesSelf, tptVehOtherDetailSelf). PRINT puts the rows in
    /// rTptVehGrossProfit for the viewer's "TptVehGrossProfit".
    /// </summary>
    public partial class frmTptVehicleWiseGrossProfitReportSelf : frmTptRegisterBase
    {
        public frmTptVehicleWiseGrossProfitReportSelf()
        {
            InitializeComponent();
        }

        protected override string FilterCaption { get { return "Vehicle"; } }

        protected override DataTable FilterItems()
        {
            return SelectionQuery(" Select Party from mLedger Where TptType='Self Vehicle' Order By Party ");
        }

        protected override DataTable Report()
        {
            // Booking totals per vehicle name for the company, the year and the inclusive date
            // range. Count(*) is the number of bookings, shown as trips, and Coalesce treats
            // missing amounts as 0.
            SQL = " Select Veh.Party as VgpVehicle, Count(*) as VgpTrips, Sum(Coalesce(VehFreight,0)) as VgpFreight, Sum(Coalesce(VehDetention,0)) as VgpDetention, " +
                  " Sum(Coalesce(VehFuel,0)) as VgpFuel, Sum(Coalesce(VehTollTax,0)) as VgpTollTax, Sum(Coalesce(VehClaim,0)) as VgpClaim, Sum(Coalesce(VehRunExp,0)) as VgpRunExp, " +
                  " Sum(Coalesce(VehCommission,0)) as VgpCommission, Sum(Coalesce(VehOthExp,0)) as VgpOthExp " +
                  " from tptVehBookingSelf Join mLedger as Veh on tptVehBookingSelf.VehVehicleNo=Veh.LdgCode " +
                  " Where tptVehBookingSelf.CompId=? and tptVehBookingSelf.FnYrCode=? and VehBookingDdate between ? and ? Group By Veh.Party ";
            DataTable dt = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo);
            // The same grouping for other expenses, with VehExpDate deciding the range.
            SQL = " Select Veh.Party as VgpVehicle, Sum(VehInsurance) as VgpInsurance, Sum(VehPermit) as VgpPermit, Sum(VehTyre) as VgpTyre, Sum(VehSalary) as VgpSalary, " +
                  " Sum(VehFitness) as VgpFitness, Sum(VehEMI) as VgpEmi, Sum(VehRoadTax) as VgpRoadTax, Sum(VehMaintenance) as VgpMaintenance, Sum(VehSpareParts) as VgpSpareParts " +
                  " from tptVehOtherDetailSelf Join mLedger as Veh on tptVehOtherDetailSelf.VehVehicleNo=Veh.LdgCode " +
                  " Where tptVehOtherDetailSelf.CompID=? and tptVehOtherDetailSelf.FnYrCode=? and VehExpDate between ? and ? Group By Veh.Party ";
            DataTable dtOther = SelectionQuery(SQL, GeneralClass.CompID, GeneralClass.FnYrCode, DateFrom, DateTo);

            string[] heads = { "VgpInsurance", "VgpPermit", "VgpTyre", "VgpSalary", "VgpFitness", "VgpEmi", "VgpRoadTax", "VgpMaintenance", "VgpSpareParts" };
            // Adds nine head columns, plus the total expense and profit columns, to the booking
            // table.
            foreach (string h in heads.Concat(new[] { "VgpTotalExp", "VgpProfit" })) dt.Columns.Add(h, typeof(decimal));
            // a vehicle with other expenses and no booking in the range still shows
            foreach (DataRow o in dtOther.Rows)
                if (!dt.AsEnumerable().Any(r => r["VgpVehicle"].ToString() == o["VgpVehicle"].ToString()))
                {
                    // The new row has only its name and trips set; its booking amount columns stay
                    // empty.
                    DataRow n = dt.NewRow();
                    n["VgpVehicle"] = o["VgpVehicle"];
                    n["VgpTrips"] = 0;
                    dt.Rows.Add(n);
                }
            foreach (DataRow r in dt.Rows)
            {
                DataRow o = dtOther.AsEnumerable().FirstOrDefault(x => x["VgpVehicle"].ToString() == r["VgpVehicle"].ToString());
                // Heads come from the matching other-expense row, or are 0 when the vehicle had
                // none.
                foreach (string h in heads) r[h] = o == null ? 0 : Dec(o[h]);
                // Six booking expenses plus nine heads. For example, fuel 2000, toll 300 and
                // insurance 1500 give 3800; with freight 10000 and detention 500, the profit is
                // 10000 + 500 - 3800 = 6700.
                r["VgpTotalExp"] = new[] { "VgpFuel", "VgpTollTax", "VgpClaim", "VgpRunExp", "VgpCommission", "VgpOthExp" }.Concat(heads).Sum(h => Dec(r[h]));
                r["VgpProfit"] = Dec(r["VgpFreight"]) + Dec(r["VgpDetention"]) - Dec(r["VgpTotalExp"]);
            }
            // Runs backwards so that removing a row does not shift the rows still to be checked. A
            // null Filter keeps every vehicle.
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
                if (Filter != null && dt.Rows[i]["VgpVehicle"].ToString() != Filter) dt.Rows.RemoveAt(i);

            // Captions drop the three-letter prefix, so VgpFuel shows as Fuel.
            foreach (DataColumn c in dt.Columns) c.Caption = c.ColumnName.Substring(3);
            // Claim and commission captions follow the headings configured for vehicle booking
            // when those are set.
            if (!String.IsNullOrEmpty(GeneralClass.TptClaimHeadingVehBook)) dt.Columns["VgpClaim"].Caption = GeneralClass.TptClaimHeadingVehBook;
            if (!String.IsNullOrEmpty(GeneralClass.TptCommissionHeadingVehBook)) dt.Columns["VgpCommission"].Caption = GeneralClass.TptCommissionHeadingVehBook;
            return dt;
        }

        public override void PRINT()
        {
            PrintTable("rTptVehGrossProfit", "TptVehGrossProfit", new RptMasters());
        }
    }
}
