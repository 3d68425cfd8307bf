/*
 * Typed Crystal Reports document over the embedded Purchase.rpt layout; the base class finds the
 * layout through the names returned below, which setters never change.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout Purchase.rpt. Used by RptVouchers.
    /// </summary>
    public class Purchase : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Renames no table, so the report reads the tables under the names the layout stores.
		/// </summary>
		public Purchase()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Purchase.rpt";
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
        /// Full manifest name, namespace then file, of the embedded resource; it must match the
        /// .rpt as built into the assembly.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.Purchase.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
