using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptBookedListDocket.rpt. Used by RptMasters.
    /// </summary>
    public class repTptBookedListDocket : ReportClass
    {
		#region Constructors
		
		public repTptBookedListDocket()
		{
            Database.Tables[0].Name = "rTptBookedList"; // the table the layout reads (frmTptBookedList fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptBookedListDocket.rpt";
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
                return "DRATAVIO.repTptBookedListDocket.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
