/*
 * Binds the embedded layout repReplaceIssue.rpt to a ReportClass subclass. The constructor is
 * empty and every overridden property returns a constant while discarding assigned values.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repReplaceIssue.rpt. Used by RptSale.
    /// </summary>
    public class repReplaceIssue : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// No table rename here; the layout keeps the table names saved in its file.
		/// </summary>
		public repReplaceIssue()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repReplaceIssue.rpt";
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
        /// Combines the namespace with ResourceName; renaming the .rpt means updating both strings.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repReplaceIssue.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
