/*
 * Binds the embedded layout repTptSaleOtherLoaderGST.rpt to a typed ReportClass so it can be
 * created with new; the base loads the layout by the constant names these overrides return.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptSaleOtherLoaderGST.rpt. Used by RptTransport.
    /// </summary>
    public class repTptSaleOtherLoaderGST : ReportClass
    {
		#region Constructors
		
		public repTptSaleOtherLoaderGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptSaleOtherLoaderGST.rpt";
            }
            // Assignments are dropped, so this name stays fixed.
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
        /// Must match the resource's name in the assembly, namespace included, or the layout fails
        /// to load.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptSaleOtherLoaderGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
