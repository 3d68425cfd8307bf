/*
 * Binds SaleTriOnLetter.rpt to a typed Crystal Reports class; callers just construct it, and
 * ReportClass resolves the layout from the fixed names below.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleTriOnLetter.rpt. Used by RptSale.
    /// </summary>
    public class SaleTriOnLetter : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// No fields or setup of its own.
		/// </summary>
		public SaleTriOnLetter()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleTriOnLetter.rpt";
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
                // Returned unchanged whatever is set.
                return true;
            }
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.SaleTriOnLetter.rpt";
            }
            // Sets are ignored here too, so the qualified resource name cannot drift from the
            // embedded layout.
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
