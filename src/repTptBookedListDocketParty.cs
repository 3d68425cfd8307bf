using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptBookedListDocketParty.rpt. Used by RptMasters.
    /// </summary>
    public class repTptBookedListDocketParty : ReportClass
    {
		#region Constructors
		
		public repTptBookedListDocketParty()
		{
            Database.Tables[0].Name = "rTptBookedList"; // the table the layout reads (frmTptBookedList fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptBookedListDocketParty.rpt";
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
                return "DRATAVIO.repTptBookedListDocketParty.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
