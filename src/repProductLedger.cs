using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repProductLedger.rpt. Used by RptMasters.
    /// </summary>
    public class repProductLedger : ReportClass
    {
		#region Constructors
		
		public repProductLedger()
		{
            Database.Tables[0].Name = "rProductLedger"; // the table the layout reads (frmProductLedger fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repProductLedger.rpt";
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
                return "DRATAVIO.repProductLedger.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
