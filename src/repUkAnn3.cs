using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repUkAnn3.rpt. Used by RptMasters.
    /// </summary>
    public class repUkAnn3 : ReportClass
    {
		#region Constructors
		
		public repUkAnn3()
		{
            Database.Tables[0].Name = "rUkAnn3"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repUkAnn3.rpt";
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
                return "DRATAVIO.repUkAnn3.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
