using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTransportAllInOneWithAgent.rpt. Used by RptMasters.
    /// </summary>
    public class repTransportAllInOneWithAgent : ReportClass
    {
		#region Constructors
		
		public repTransportAllInOneWithAgent()
		{
            Database.Tables[0].Name = "rTptDetailReport"; // the table the layout reads (frmTransportReports fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTransportAllInOneWithAgent.rpt";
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
                return "DRATAVIO.repTransportAllInOneWithAgent.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
