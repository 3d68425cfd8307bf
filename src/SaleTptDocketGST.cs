/*
 * Typed Crystal Reports class for the SaleTptDocketGST.rpt layout, differing from SaleTptDocket
 * only in the file it names.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleTptDocketGST.rpt. Used by RptSale, RptTransport.
    /// </summary>
    public class SaleTptDocketGST : ReportClass
    {
		#region Constructors
		
		public SaleTptDocketGST()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                // Short name without namespace; FullResourceName below holds the qualified form.
                return "SaleTptDocketGST.rpt";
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
            // Discards the value, as the other setters here do.
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                // Must equal the manifest name of the embedded GST docket layout, or loading it
                // fails.
                return "DRATAVIO.SaleTptDocketGST.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
