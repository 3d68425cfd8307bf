using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repDayBook.rpt. Used by RptMasters.
    /// </summary>
    public class repDayBook : ReportClass
    {
		#region Constructors
		
		public repDayBook()
		{
            Database.Tables[0].Name = "rDayBook"; // the table the layout reads (frmDayBook fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repDayBook.rpt";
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
                return "DRATAVIO.repDayBook.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
