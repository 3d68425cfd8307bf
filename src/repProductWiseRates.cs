using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repProductWiseRates.rpt. Used by RptMasters.
    /// </summary>
    public class repProductWiseRates : ReportClass
    {
		#region Constructors
		
		public repProductWiseRates()
		{
            Database.Tables[0].Name = "mProductWiseRate"; // the table the layout reads (frmProductWiseRate fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repProductWiseRates.rpt";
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
                return "DRATAVIO.repProductWiseRates.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
