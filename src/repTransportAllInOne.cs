using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTransportAllInOne.rpt. Used by RptMasters.
    /// </summary>
    public class repTransportAllInOne : ReportClass
    {
		#region Constructors
		
		public repTransportAllInOne()
		{
            Database.Tables[0].Name = "rTptDetailReport"; // the table the layout reads (frmTransportReports fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTransportAllInOne.rpt";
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
                return "DRATAVIO.repTransportAllInOne.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
