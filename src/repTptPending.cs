using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptPending.rpt. Used by RptMasters.
    /// </summary>
    public class repTptPending : ReportClass
    {
		#region Constructors
		
		public repTptPending()
		{
            Database.Tables[0].Name = "rTptPendingDelivery"; // the table the layout reads (frmTptBookedList fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptPending.rpt";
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
                return "DRATAVIO.repTptPending.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
