using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTransportAllInOneParty.rpt. Used by RptMasters.
    /// </summary>
    public class repTransportAllInOneParty : ReportClass
    {
		#region Constructors
		
		public repTransportAllInOneParty()
		{
            Database.Tables[0].Name = "rTptDetailReport"; // the table the layout reads (frmTransportReports fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTransportAllInOneParty.rpt";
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
                return "DRATAVIO.repTransportAllInOneParty.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
