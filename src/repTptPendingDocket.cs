using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptPendingDocket.rpt. Used by RptMasters.
    /// </summary>
    public class repTptPendingDocket : ReportClass
    {
		#region Constructors
		
		public repTptPendingDocket()
		{
            Database.Tables[0].Name = "rTptPendingDelivery"; // the table the layout reads (frmTptBookedList fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptPendingDocket.rpt";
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
                return "DRATAVIO.repTptPendingDocket.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
