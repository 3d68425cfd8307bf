using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SalePerforma.rpt. Used by RptSale.
    /// </summary>
    public class SalePerforma : ReportClass
    {
		#region Constructors
		
		public SalePerforma()
		{
            Database.Tables[0].Name = "V_SaleRepPerf"; // the view the layout reads
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SalePerforma.rpt";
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
                return "DRATAVIO.SalePerforma.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
