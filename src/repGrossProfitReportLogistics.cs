/*
 * Wraps the embedded layout repGrossProfitReportLogistics.rpt in a ReportClass subclass and
 * renames its first table to rTptGrossProfit when constructed. The resource names and generator
 * flag are constants whose setters ignore assignments.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repGrossProfitReportLogistics.rpt. Used by RptMasters.
    /// </summary>
    public class repGrossProfitReportLogistics : ReportClass
    {
		#region Constructors
		
		public repGrossProfitReportLogistics()
		{
            // Because this runs in the constructor, the rename is done before any caller can
            // supply data; the layout needs at least one table for index 0 to exist.
            Database.Tables[0].Name = "rTptGrossProfit"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repGrossProfitReportLogistics.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        public override bool NewGenerator
        {
            get
            {
                return true;
            }
            set
            {
                // do nothing
            }
        }

        /// <summary>
        /// Namespace prefix plus ResourceName; both must change together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repGrossProfitReportLogistics.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
