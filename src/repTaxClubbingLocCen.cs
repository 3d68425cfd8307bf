using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTaxClubbingLocCen.rpt. Used by CachedrepTaxClubbingLocCen, RptVouchers.
    /// </summary>
    public class repTaxClubbingLocCen : ReportClass
    {
		#region Constructors
		
		public repTaxClubbingLocCen()
		{
            Database.Tables[0].Name = "rTaxClubLC"; // the table the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTaxClubbingLocCen.rpt";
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
                return "DRATAVIO.repTaxClubbingLocCen.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
