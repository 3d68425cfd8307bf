using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout RepAcGroupSummaryPan.rpt. Used by RptVouchers.
    /// </summary>
    public class RepAcGroupSummaryPan : ReportClass
    {
		#region Constructors
		
		public RepAcGroupSummaryPan()
		{
            Database.Tables[0].Name = "rAcGrpSummary"; // the table the layout reads (frmGroupSummaryAc fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "RepAcGroupSummaryPan.rpt";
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

        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.RepAcGroupSummaryPan.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
