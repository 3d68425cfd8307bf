using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout Outstanding.rpt. Used by RptOustanding, CachedOutstanding.
    /// </summary>
    public class Outstanding : ReportClass
    {
		#region Constructors
		
		public Outstanding()
		{
            Database.Tables[0].Name = "rOutStd"; // the table the layout reads (frmOutstandings fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Outstanding.rpt";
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
                return "DRATAVIO.Outstanding.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
