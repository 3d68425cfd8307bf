using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repUkAnn2B.rpt. Used by RptMasters.
    /// </summary>
    public class repUkAnn2B : ReportClass
    {
		#region Constructors
		
		public repUkAnn2B()
		{
            Database.Tables[0].Name = "rUkAnn2"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repUkAnn2B.rpt";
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
                return "DRATAVIO.repUkAnn2B.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
