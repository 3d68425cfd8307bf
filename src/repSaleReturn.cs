/*
 * Gives the embedded Crystal Reports layout repSaleReturn.rpt a typed class, so code can create
 * the report with new and the ReportClass base loads the layout from the assembly. The overridden
 * properties return fixed values and discard assignments.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repSaleReturn.rpt. Used by RptPurReturn.
    /// </summary>
    public class repSaleReturn : ReportClass
    {
		#region Constructors
		
		public repSaleReturn()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repSaleReturn.rpt";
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
        /// This is the namespace plus the file name. It has to match the embedded resource, so
        /// renaming either one breaks loading.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repSaleReturn.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
