/*
 * Binds the embedded layout repTptCoverNote.rpt to a typed ReportClass. The constructor adds
 * nothing, so the resource names returned below alone decide which layout the engine loads.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptCoverNote.rpt. Used by RptSale.
    /// </summary>
    public class repTptCoverNote : ReportClass
    {
		#region Constructors
		
		public repTptCoverNote()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptCoverNote.rpt";
            }
            // Any assigned value is discarded.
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
        /// Namespace and file name together; keep it in step with the embedded resource when either
        /// is renamed.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptCoverNote.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
