using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout RepAcGroupSummary.rpt. Used by RptAcGroupSummary.
    /// </summary>
    public class RepAcGroupSummary : ReportClass
    {
		#region Constructors
		
		public RepAcGroupSummary()
		{
            Database.Tables[0].Name = "rAcGrpSummary"; // the table the layout reads (frmGroupSummaryAc fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "RepAcGroupSummary.rpt";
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
                return "DRATAVIO.RepAcGroupSummary.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
