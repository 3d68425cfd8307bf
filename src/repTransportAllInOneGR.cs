using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTransportAllInOneGR.rpt. Used by RptMasters.
    /// </summary>
    public class repTransportAllInOneGR : ReportClass
    {
		#region Constructors
		
		public repTransportAllInOneGR()
		{
            Database.Tables[0].Name = "rTptDetailReportGR"; // the table the layout reads (frmTransportReports fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTransportAllInOneGR.rpt";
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
                return "DRATAVIO.repTransportAllInOneGR.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
