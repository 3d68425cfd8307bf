/*
 * Ties a Crystal Reports ReportClass to the SalePack.rpt layout by naming it through three
 * overridden properties; every setter ignores its value, so the names remain fixed.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SalePack.rpt. Used by RptSale.
    /// </summary>
    public class SalePack : ReportClass
    {
		#region Constructors
		
		public SalePack()
		{
		}
		#endregion

		#region Overrides
        /// <summary>
        /// Short layout name; assigning to it changes nothing.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SalePack.rpt";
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

        /// <summary>
        /// Must equal the manifest name under which SalePack.rpt is embedded in the assembly, or
        /// the layout cannot be located.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.SalePack.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
