/*
 * Gives the embedded PurChallan.rpt layout a typed Crystal Reports class; ReportClass locates the
 * layout by the fixed names below, since every setter ignores assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout PurChallan.rpt. Used by RptVouchers.
    /// </summary>
    public class PurChallan : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Leaves the table names as the layout stores them; nothing is renamed before data is
		/// bound.
		/// </summary>
		public PurChallan()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "PurChallan.rpt";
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
        /// Namespace plus file name of the embedded resource; a renamed .rpt or namespace needs
        /// this string changed to match.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.PurChallan.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
