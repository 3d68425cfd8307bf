/*
 * Exposes the embedded layout repTptSaleDocketRecd.rpt as a typed report. Callers construct it and
 * the ReportClass base loads the layout from the names returned below, which assignments cannot
 * change.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptSaleDocketRecd.rpt. Used by RptTransport.
    /// </summary>
    public class repTptSaleDocketRecd : ReportClass
    {
		#region Constructors
		
		public repTptSaleDocketRecd()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptSaleDocketRecd.rpt";
            }
            // Writes are discarded, so this name stays constant.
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
        /// Must match the embedded resource name exactly, namespace included, or no layout is
        /// found.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptSaleDocketRecd.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
