/*
 * Wraps the TptSaleChallanRecvThr layout, embedded in the assembly, as a typed report. The fixed
 * resource names returned below locate the layout. Their setters ignore any value, so callers
 * cannot repoint the report.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout TptSaleChallanRecvThr.rpt. Used by RptVouchers.
    /// </summary>
    public class TptSaleChallanRecvThr : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// The constructor leaves the layout's table names as designed, unlike reports that rename
		/// a table here.
		/// </summary>
		public TptSaleChallanRecvThr()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "TptSaleChallanRecvThr.rpt";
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
                // The namespace-qualified name must match the resource's name in the assembly, or
                // the layout will not load.
                return "DRATAVIO.TptSaleChallanRecvThr.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
