/*
 * Gives the embedded layout repTptDocUnloading.rpt a typed ReportClass, so creating an instance is
 * all a caller does before the base loads the layout by the names below.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptDocUnloading.rpt. Used by RptVouchers.
    /// </summary>
    public class repTptDocUnloading : ReportClass
    {
		#region Constructors
		
		public repTptDocUnloading()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptDocUnloading.rpt";
            }
            // Writes are dropped, so the name stays fixed.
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
        /// Must stay equal to the embedded resource name, namespace included; renaming the file or
        /// the namespace means changing it too.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptDocUnloading.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
