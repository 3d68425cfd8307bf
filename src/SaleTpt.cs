/*
 * Exposes the SaleTpt.rpt layout as a typed Crystal Reports report; its three overridden
 * properties return constants and ignore assignments.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace DRATAVIO
{
    /// <summary>
    /// Typed report over the layout SaleTpt.rpt. Used by RptSale, RptTransport.
    /// </summary>
    public class SaleTpt : ReportClass
    {
		#region Constructors
		
		public SaleTpt()
		{
		}
		#endregion

		#region Overrides
        public override string ResourceName
        {
            get
            {
                return "SaleTpt.rpt";
            }
            // An empty setter keeps ResourceName constant whatever a caller assigns.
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
                // ReportClass locates the layout in the assembly through this qualified name, so
                // it has to follow the .rpt file if that file is renamed.
                return "DRATAVIO.SaleTpt.rpt";
            }
            set
            {
                // do nothing
            }
        }

		#endregion
	}
}
