using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout RepTptVehGrossProfit.rpt. Used by RptMasters.
    /// </summary>
    public class RepTptVehGrossProfit : ReportClass
    {
		#region Constructors
		
		public RepTptVehGrossProfit()
		{
            Database.Tables[0].Name = "rTptVehGrossProfit"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "RepTptVehGrossProfit.rpt";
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
                return "DRATAVIO.RepTptVehGrossProfit.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
