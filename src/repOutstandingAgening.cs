using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repOutstandingAgening.rpt. Used by RptMasters.
    /// </summary>
    public class repOutstandingAgening : ReportClass
    {
		#region Constructors
		
		public repOutstandingAgening()
		{
            Database.Tables[0].Name = "rOutStdAgeing"; // the table the layout reads (frmOutstandingAgeingAnalysis fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repOutstandingAgening.rpt";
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
                return "DRATAVIO.repOutstandingAgening.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
