using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptDeleveryRegisterDateWise.rpt. Used by RptMasters.
    /// </summary>
    public class repTptDeleveryRegisterDateWise : ReportClass
    {
		#region Constructors
		
		public repTptDeleveryRegisterDateWise()
		{
            Database.Tables[0].Name = "rTptBookedList"; // the table the layout reads (frmTptBookedListDelivery fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptDeleveryRegisterDateWise.rpt";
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
                return "DRATAVIO.repTptDeleveryRegisterDateWise.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
