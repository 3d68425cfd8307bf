/*
 * Wraps the embedded PurchaseGST.rpt layout as a typed Crystal Reports class; ReportClass locates
 * it by the fixed names below, every setter ignoring assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurchaseGST.rpt. Used by RptVouchers.
    /// </summary>
    public class PurchaseGST : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Leaves the table names as the layout has them; no table is renamed here, unlike
		/// Outstanding and PartyLedger.
		/// </summary>
		public PurchaseGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurchaseGST.rpt";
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
        /// Namespace-qualified name of the embedded .rpt; it changes together with the resource's
        /// file name or namespace.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurchaseGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
