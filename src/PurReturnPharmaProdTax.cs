/*
 * Binds the embedded PurReturnPharmaProdTax.rpt layout to a typed Crystal Reports class; the base
 * loads it through the fixed names below, as every setter discards assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurReturnPharmaProdTax.rpt. Used by RptPurReturn.
    /// </summary>
    public class PurReturnPharmaProdTax : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Sets no table name here, so the tables the layout names itself are the ones data is
		/// bound to.
		/// </summary>
		public PurReturnPharmaProdTax()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurReturnPharmaProdTax.rpt";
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
        /// Has to agree with the manifest name of the embedded .rpt, namespace included, or the
        /// layout cannot be located.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurReturnPharmaProdTax.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
