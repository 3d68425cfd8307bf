/*
 * Exposes the embedded PurReturnGeneralProdTax.rpt layout as a typed Crystal Reports class; the
 * base loads the layout through the resource names below, and the setters discard assigned values,
 * so those names cannot be overridden.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurReturnGeneralProdTax.rpt. Used by RptPurReturn.
    /// </summary>
    public class PurReturnGeneralProdTax : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Nothing is renamed here, so data must reach the report under the table names kept in the
		/// layout.
		/// </summary>
		public PurReturnGeneralProdTax()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurReturnGeneralProdTax.rpt";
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
        /// The embedded resource's full manifest name, namespace first; it stays in step with the
        /// .rpt's file and namespace.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurReturnGeneralProdTax.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
