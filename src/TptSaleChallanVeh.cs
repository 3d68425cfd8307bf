/*
 * Exposes the TptSaleChallanVeh layout as a typed report. The engine loads it from the assembly
 * through the two resource names below. Assignments to those names and to NewGenerator are
 * ignored.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout TptSaleChallanVeh.rpt. Used by RptTransport.
    /// </summary>
    public class TptSaleChallanVeh : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// The constructor is empty, so the layout keeps the table names it was designed with.
		/// </summary>
		public TptSaleChallanVeh()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "TptSaleChallanVeh.rpt";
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
                // The namespace plus the file name must match the embedded resource, so renaming
                // either one needs this string changed.
                return "DRATAVIO.TptSaleChallanVeh.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
