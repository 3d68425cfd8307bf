/*
 * Binds a typed Crystal report to the TptSaleChallan layout embedded in the assembly. The engine
 * finds the .rpt through ResourceName and FullResourceName. Each setter ignores assignment, so
 * both names and NewGenerator stay fixed.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout TptSaleChallan.rpt. Used by RptTransport.
    /// </summary>
    public class TptSaleChallan : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Nothing is set here, so the layout's stored tables and fields are used unchanged.
		/// </summary>
		public TptSaleChallan()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "TptSaleChallan.rpt";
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
                // This must equal the embedded resource's manifest name, the namespace followed by
                // the file name, or the layout is not found.
                return "DRATAVIO.TptSaleChallan.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
