/*
 * Names the SaleTptDocketGST_Veh.rpt layout for Crystal Reports through a ReportClass subclass
 * whose resource properties can't be changed.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleTptDocketGST_Veh.rpt. Used by RptTransport.
    /// </summary>
    public class SaleTptDocketGST_Veh : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// All setup comes from ReportClass, which reads the overrides below.
		/// </summary>
		public SaleTptDocketGST_Veh()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleTptDocketGST_Veh.rpt";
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
                // Constant true, kept regardless of what is assigned.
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
                return "DRATAVIO.SaleTptDocketGST_Veh.rpt";
            }
            // Assignments are dropped, so the qualified name, underscore included, stays fixed and
            // has to match the resource exactly.
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
