/*
 * Makes StockIssue.rpt available as a typed Crystal Reports report whose resource names are
 * hard-coded and unaffected by sets.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout StockIssue.rpt. Used by RptStIssue.
    /// </summary>
    public class StockIssue : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Nothing to initialise; ReportClass handles loading.
		/// </summary>
		public StockIssue()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                // The bare file name; the namespace-qualified form follows in FullResourceName.
                return "StockIssue.rpt";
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

        public override string FullResourceName
        {
            get
            {
                // Must match the layout's embedded resource name, namespace first, or the report
                // cannot load.
                return "DRATAVIO.StockIssue.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
