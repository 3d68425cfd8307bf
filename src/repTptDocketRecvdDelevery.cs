/*
 * Typed ReportClass over the embedded layout repTptDocketRecvdDelevery.rpt. It adds no constructor
 * logic and relies on the base class to load the layout from the constant resource names
 * overridden here.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout repTptDocketRecvdDelevery.rpt. Used by RptVouchers.
    /// </summary>
    public class repTptDocketRecvdDelevery : ReportClass
    {
		#region Constructors
		
		public repTptDocketRecvdDelevery()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "repTptDocketRecvdDelevery.rpt";
            }
            set
            {
                // do nothing
            }
        }
        
        /// <summary>
        /// Constant true; assignments are ignored.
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
        /// The namespace-qualified name the resource carries in the assembly; any mismatch leaves
        /// the layout unfound.
        /// </summary>
        public override string FullResourceName
        {
            get
            {
                return "DRATAVIO.repTptDocketRecvdDelevery.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
