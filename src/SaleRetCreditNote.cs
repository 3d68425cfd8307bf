/*
 * Ties a Crystal Reports ReportClass to a single credit-note layout. ResourceName, NewGenerator
 * and FullResourceName each return a fixed value, and assigning to them has no effect.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleRetCreditNote.rpt. Used by CachedSaleRetCreditNote, RptPurReturn.
    /// </summary>
    public class SaleRetCreditNote : ReportClass
    {
		#region Constructors
		
		public SaleRetCreditNote()
		{
		}
		#endregion

		#region Overrides
        /// <summary>
        /// This is the bare file name. FullResourceName repeats it after the namespace prefix, so
        /// renaming the layout means changing both strings.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "SaleRetCreditNote.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// This is always true, whatever value is set.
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

        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.SaleRetCreditNote.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
