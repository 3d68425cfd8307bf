/*
 * Loads the TptSaleChallanRecv layout into a typed report. The layout is found through the short
 * and the namespace-qualified resource names below. The setters discard any value assigned.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout TptSaleChallanRecv.rpt. Used by RptVouchers.
    /// </summary>
    public class TptSaleChallanRecv : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Nothing runs here, so the database tables stay as stored in the layout.
		/// </summary>
		public TptSaleChallanRecv()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "TptSaleChallanRecv.rpt";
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
                // This must match the embedded .rpt's manifest name exactly. Otherwise loading the
                // report fails to find the layout.
                return "DRATAVIO.TptSaleChallanRecv.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
