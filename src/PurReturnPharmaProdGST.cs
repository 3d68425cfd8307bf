/*
 * Typed Crystal Reports class over the embedded PurReturnPharmaProdGST.rpt layout; ReportClass
 * reads the layout by the names the overrides return, each setter ignoring what it is given, so
 * the names are fixed.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurReturnPharmaProdGST.rpt. Used by RptPurReturn.
    /// </summary>
    public class PurReturnPharmaProdGST : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Keeps the layout's stored table names, as no table is renamed before binding.
		/// </summary>
		public PurReturnPharmaProdGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurReturnPharmaProdGST.rpt";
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
        /// Namespace-qualified resource name of the embedded layout; changing the .rpt's file name
        /// or namespace means changing this string as well.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurReturnPharmaProdGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
