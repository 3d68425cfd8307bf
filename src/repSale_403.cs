/*
 * Exposes the embedded layout repSale_403.rpt as a typed report class; a caller creates it with
 * new and the ReportClass base loads the layout named by these overrides.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSale_403.rpt. Used by RptSale.
    /// </summary>
    public class repSale_403 : ReportClass
    {
		#region Constructors
		
		public repSale_403()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repSale_403.rpt";
            }
            // Writes are ignored, keeping the resource name constant.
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
        /// Has to match the embedded resource name, namespace included, or loading the layout
        /// fails.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repSale_403.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
