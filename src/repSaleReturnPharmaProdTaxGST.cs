/*
 * Typed ReportClass for the embedded layout repSaleReturnPharmaProdTaxGST.rpt; the base class
 * reads the resource names overridden here to load it when a caller creates an instance.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSaleReturnPharmaProdTaxGST.rpt. Used by RptPurReturn.
    /// </summary>
    public class repSaleReturnPharmaProdTaxGST : ReportClass
    {
		#region Constructors
		
		public repSaleReturnPharmaProdTaxGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repSaleReturnPharmaProdTaxGST.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; the setter keeps no value.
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
        /// Namespace-qualified name of the embedded .rpt; a mismatch with the actual resource stops
        /// the layout from loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repSaleReturnPharmaProdTaxGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
