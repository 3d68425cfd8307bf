using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repGPsummary.rpt. Used by RptStockReports.
    /// </summary>
    public class repGPsummary : ReportClass
    {
		#region Constructors
		
		public repGPsummary()
		{
            Database.Tables[0].Name = "rGPsummary"; // the table the layout reads (frmGrossProfit fills it)
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repGPsummary.rpt";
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
                return "DRATAVIO.repGPsummary.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
