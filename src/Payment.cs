/*
 * Wraps the embedded Payment.rpt layout as a typed Crystal Reports document; the base class finds
 * it through the names returned below, and each setter drops whatever is assigned.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout Payment.rpt. Used by CachedPayment, RptVouchers.
    /// </summary>
    public class Payment : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Renames no table, unlike Outstanding and PartyLedger, so the layout's own table names
		/// stay in force.
		/// </summary>
		public Payment()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Payment.rpt";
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
        /// The namespace-qualified name under which the .rpt is embedded in the assembly; it has to
        /// match that resource name.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.Payment.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
