using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout DateWiseSale.rpt. Used by RptMasters.
    /// </summary>
    public class DateWiseSale : ReportClass
    {
		#region Constructors
		
		public DateWiseSale()
		{
            Database.Tables[0].Name = "rDateWiseSale"; // the table the layout reads (the date wise sale screens fill it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "DateWiseSale.rpt";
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
                return "DRATAVIO.DateWiseSale.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
