/*
 * Ties a Crystal Reports ReportClass to the SaleOrder.rpt layout by naming it through three
 * overridden properties; every setter ignores the value given, so the names stay fixed.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleOrder.rpt. Used by RptPurOrder.
    /// </summary>
    public class SaleOrder : ReportClass
    {
		#region Constructors
		
		public SaleOrder()
		{
		}
		#endregion

		#region Overrides
        /// <summary>
        /// Short layout name; assigning to it has no effect.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SaleOrder.rpt";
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
        /// Must equal the manifest name under which SaleOrder.rpt is embedded in the assembly, or
        /// the layout cannot be located.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.SaleOrder.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
