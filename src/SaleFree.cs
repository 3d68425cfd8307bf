using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleFree.rpt. Used by RptSale.
    /// </summary>
    public class SaleFree : ReportClass
    {
		#region Constructors
		
		public SaleFree()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleFree.rpt";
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
                return "DRATAVIO.SaleFree.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
