/*
 * Typed wrapper for the embedded layout repTptDocChallanRecvComm.rpt. The ReportClass base loads
 * that layout using the names these overrides return; the overrides hold constants and drop
 * writes.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptDocChallanRecvComm.rpt. Used by RptVouchers.
    /// </summary>
    public class repTptDocChallanRecvComm : ReportClass
    {
		#region Constructors
		
		public repTptDocChallanRecvComm()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptDocChallanRecvComm.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Returns true on every call; the setter stores nothing.
        /// </summary>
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
        /// Must match the resource name as embedded, namespace first, or the report has no layout
        /// to load.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptDocChallanRecvComm.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
