/*
 * Binds the embedded layout repReplaceIssueToDealer.rpt to a ReportClass subclass. It adds no
 * setup of its own; its overridden properties return constants and ignore any value a caller
 * assigns.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repReplaceIssueToDealer.rpt. Used by RptSale.
    /// </summary>
    public class repReplaceIssueToDealer : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Empty: the table names stored in the layout file are used unchanged.
		/// </summary>
		public repReplaceIssueToDealer()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repReplaceIssueToDealer.rpt";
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
        /// Namespace prefix followed by ResourceName; rename the .rpt and both strings must follow.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repReplaceIssueToDealer.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
