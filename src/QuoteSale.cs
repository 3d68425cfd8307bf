/*
 * Binds a Crystal Reports ReportClass to one fixed layout by overriding its resource-name
 * properties, so callers need only construct it. Each property returns a constant and discards any
 * assignment.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout QuoteSale.rpt. Used by RptQuoteSale.
    /// </summary>
    public class QuoteSale : ReportClass
    {
		#region Constructors
		
		public QuoteSale()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "QuoteSale.rpt";
            }
            // Assignments are dropped, so the layout cannot be redirected at run time.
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
                // This qualified name must stay in step with the embedded layout's namespace and
                // file name.
                return "DRATAVIO.QuoteSale.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
