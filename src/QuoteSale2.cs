/*
 * Typed Crystal Reports class over the embedded QuoteSale2.rpt layout; ReportClass finds it by the
 * fixed names below, since every setter discards what is assigned.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout QuoteSale2.rpt. Used by RptQuoteSale.
    /// </summary>
    public class QuoteSale2 : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Keeps the layout's own table names, setting none here before data is bound.
		/// </summary>
		public QuoteSale2()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "QuoteSale2.rpt";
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
        /// The namespace-qualified name of the embedded .rpt; a change of file name or namespace
        /// must be made here too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.QuoteSale2.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
