/*
 * Wraps SaleTptDocketGstManaual.rpt as a typed ReportClass; each resource property returns a
 * constant and ignores sets.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleTptDocketGstManaual.rpt. Used by RptTransport.
    /// </summary>
    public class SaleTptDocketGstManaual : ReportClass
    {
		#region Constructors
		
		public SaleTptDocketGstManaual()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                // This spelling has to match the .rpt file name exactly, letter for letter.
                return "SaleTptDocketGstManaual.rpt";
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
            // Setting NewGenerator has no effect; the getter keeps returning true.
            set
            {
                // do nothing
            }
        }

        public override string FullResourceName
        {
            get
            {
                // DRATAVIO prefix plus the file name; renaming the file without updating this
                // string breaks loading the report.
                return "DRATAVIO.SaleTptDocketGstManaual.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
