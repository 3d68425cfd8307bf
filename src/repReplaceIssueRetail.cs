/*
 * Binds the embedded layout repReplaceIssueRetail.rpt to a ReportClass subclass. Nothing is
 * configured on construction, and the overridden properties hand back fixed values whatever is
 * assigned to them.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repReplaceIssueRetail.rpt. Used by RptSale.
    /// </summary>
    public class repReplaceIssueRetail : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Leaves table names as saved in the .rpt, unlike the subclasses that rename table 0.
		/// </summary>
		public repReplaceIssueRetail()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repReplaceIssueRetail.rpt";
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
        /// The namespace prefix plus ResourceName; the two must agree.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repReplaceIssueRetail.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
