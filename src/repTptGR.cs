/*
 * Wraps the embedded layout repTptGR.rpt in a typed report class; the ReportClass base loads it
 * through the fixed names below, and every setter discards its value.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptGR.rpt. Used by RptVouchers.
    /// </summary>
    public class repTptGR : ReportClass
    {
		#region Constructors
		
		public repTptGR()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptGR.rpt";
            }
            // Ignores writes, so ResourceName never changes.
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
        /// Has to equal the embedded resource's full name, namespace included, for the layout to
        /// load.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptGR.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
