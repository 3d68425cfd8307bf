/*
 * Binds the embedded layout repReplaceRecieve.rpt to a ReportClass subclass. Construction does
 * nothing extra, and each overridden property yields a fixed value and drops assignments.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repReplaceRecieve.rpt. Used by RptSale.
    /// </summary>
    public class repReplaceRecieve : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// No table rename, so the .rpt's own table names apply.
		/// </summary>
		public repReplaceRecieve()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repReplaceRecieve.rpt";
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
        /// Namespace prefix plus ResourceName; keep these two strings consistent.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repReplaceRecieve.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
