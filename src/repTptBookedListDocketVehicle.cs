using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptBookedListDocketVehicle.rpt. Used by RptMasters.
    /// </summary>
    public class repTptBookedListDocketVehicle : ReportClass
    {
		#region Constructors
		
		public repTptBookedListDocketVehicle()
		{
            Database.Tables[0].Name = "rTptBookedList"; // the table the layout reads (frmTptBookedList fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptBookedListDocketVehicle.rpt";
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
                return "DRATAVIO.repTptBookedListDocketVehicle.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
