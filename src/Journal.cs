/*
 * Gives the Journal.rpt layout a typed report class whose three overridden properties return
 * constants and ignore assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout Journal.rpt. Used by RptVouchers.
    /// </summary>
    public class Journal : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Nothing is renamed in the constructor, so the layout's tables keep the names saved in
		/// it.
		/// </summary>
		public Journal()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "Journal.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Held at true. A caller's assignment is discarded, as for the two resource names.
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
                return "DRATAVIO.Journal.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
