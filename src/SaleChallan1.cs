using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleChallan1.rpt. Used by RptSale (designer), RptSaleChallan.
    /// </summary>
    public class SaleChallan1 : ReportClass
    {
		#region Constructors
		
		public SaleChallan1()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleChallan1.rpt";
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
                return "DRATAVIO.SaleChallan1.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
