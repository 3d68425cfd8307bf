/*
 * Wraps the CreditNote.rpt layout in a typed report class, where every property returns a constant
 * and its setter discards the value.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout CreditNote.rpt. Used by RptVouchers.
    /// </summary>
    public class CreditNote : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// The constructor adds nothing to the base one, so the layout's table names are left as
		/// they are.
		/// </summary>
		public CreditNote()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "CreditNote.rpt";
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
        /// This is ResourceName with the DRATAVIO namespace in front.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.CreditNote.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
