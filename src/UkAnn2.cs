using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout UkAnn2.rpt. Used by RptMasters.
    /// </summary>
    public class UkAnn2 : ReportClass
    {
		#region Constructors
		
		public UkAnn2()
		{
            Database.Tables[0].Name = "rUkAnn2"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "UkAnn2.rpt";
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
                return "DRATAVIO.UkAnn2.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
