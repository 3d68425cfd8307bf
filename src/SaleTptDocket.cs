/*
 * Gives the SaleTptDocket.rpt layout a typed class derived from ReportClass, with fixed resource
 * names by which the layout is found.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleTptDocket.rpt. Used by RptSale, RptTransport.
    /// </summary>
    public class SaleTptDocket : ReportClass
    {
		#region Constructors
		
		/// <summary>
		/// Empty: the layout is found through the properties below, not set up here.
		/// </summary>
		public SaleTptDocket()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleTptDocket.rpt";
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
                // Always true; the empty setter below discards any other value.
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
                // A typo here leaves the report unable to find its layout.
                return "DRATAVIO.SaleTptDocket.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
