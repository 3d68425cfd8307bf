using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleBundle.rpt. Used by RptSale.
    /// </summary>
    public class SaleBundle : ReportClass
    {
		#region Constructors
		
		public SaleBundle()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleBundle.rpt";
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
                return "DRATAVIO.SaleBundle.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
