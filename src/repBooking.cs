/*
 * Wraps the embedded layout repBooking.rpt in a ReportClass subclass with a fixed resource name
 * and generator flag. Every setter discards its value, so a caller only constructs the report and
 * the properties keep returning the same constants.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repBooking.rpt. Used by RptVouchers.
    /// </summary>
    public class repBooking : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Empty, so the table names saved in the .rpt file stay in effect.
		/// </summary>
		public repBooking()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repBooking.rpt";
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
        /// Must equal the namespace prefix plus ResourceName, matching where the .rpt is embedded;
        /// change both strings together.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repBooking.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
