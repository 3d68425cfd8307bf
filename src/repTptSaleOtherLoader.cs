/*
 * Typed report class over the embedded layout repTptSaleOtherLoader.rpt. Its constructor adds
 * nothing, and the base class loads the layout through the fixed resource names overridden here.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptSaleOtherLoader.rpt. Used by RptTransport.
    /// </summary>
    public class repTptSaleOtherLoader : ReportClass
    {
		#region Constructors
		
		public repTptSaleOtherLoader()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptSaleOtherLoader.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Constant true; writes are ignored.
        /// </summary>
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
        /// Full name of the embedded resource, namespace first; keep it in step with the .rpt file
        /// and the namespace.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptSaleOtherLoader.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
