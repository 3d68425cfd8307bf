/*
 * Binds the embedded rpPrnJobIssue layout to a typed report class with an empty constructor,
 * leaving its table names as the layout defines them.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout rpPrnJobIssue.rpt. Used by RptVouchers.
    /// </summary>
    public class rpPrnJobIssue : ReportClass
    {
		#region Constructors
		
		public rpPrnJobIssue()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "rpPrnJobIssue.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Fixed at true; its setter below discards values.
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
                return "DRATAVIO.rpPrnJobIssue.rpt";
            }
            // Ignores any assigned value, so the full name always matches ResourceName's file
            // under the DRATAVIO namespace.
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
