/*
 * Typed handle on the embedded layout repSaleReturnGeneralProdTax.rpt; constructing it adds
 * nothing to the ReportClass base, which locates the layout by the names these overrides return.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSaleReturnGeneralProdTax.rpt. Used by RptPurReturn.
    /// </summary>
    public class repSaleReturnGeneralProdTax : ReportClass
    {
		#region Constructors
		
		public repSaleReturnGeneralProdTax()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repSaleReturnGeneralProdTax.rpt";
            }
            // Assigned values are thrown away, so ResourceName keeps this constant for every
            // instance.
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
        /// Must equal the embedded resource name, namespace included, or the layout cannot be
        /// loaded.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repSaleReturnGeneralProdTax.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
