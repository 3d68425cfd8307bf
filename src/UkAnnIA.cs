using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout UkAnnIA.rpt. Used by RptMasters.
    /// </summary>
    public class UkAnnIA : ReportClass
    {
		#region Constructors
		
		public UkAnnIA()
		{
            Database.Tables[0].Name = "rUkAnn2"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "UkAnnIA.rpt";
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
                return "DRATAVIO.UkAnnIA.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
